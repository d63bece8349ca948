// Stand-in for the missing rest of the control library: the kind of item in a node's column layout.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The kind of item in a node's column layout.</summary>
	public enum LayoutItemType
	{
		/// <summary>A cell of a node.</summary>
		Cell,
		/// <summary>A column header.</summary>
		Header
	}
}
