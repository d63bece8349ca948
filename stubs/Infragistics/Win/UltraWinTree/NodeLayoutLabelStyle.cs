// Stand-in for the missing rest of the control library: whether column labels show with the cells or in a header area of their own.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Whether column labels show with the cells of each node or in a header area of their own.</summary>
	public enum NodeLayoutLabelStyle
	{
		/// <summary>The default (separate).</summary>
		Default,
		/// <summary>In a header area of their own.</summary>
		Separate,
		/// <summary>With the cells of each node.</summary>
		WithCellData
	}
}
