// Stand-in for the missing rest of the control library: how far the tree scrolls (ScrollBounds).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>How far the tree scrolls.</summary>
	public enum ScrollBounds { Default, ScrollToLastItem, ScrollToFill }
}
