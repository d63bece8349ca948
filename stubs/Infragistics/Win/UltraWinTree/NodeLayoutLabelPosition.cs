// Stand-in for the missing rest of the control library: where the column labels of a node layout show.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Where the column labels of a node layout show.</summary>
	public enum NodeLayoutLabelPosition
	{
		/// <summary>The default (top).</summary>
		Default,
		/// <summary>No labels.</summary>
		None,
		/// <summary>Above the cells.</summary>
		Top,
		/// <summary>Below the cells.</summary>
		Bottom,
		/// <summary>Left of the cells.</summary>
		Left,
		/// <summary>Right of the cells.</summary>
		Right,
		/// <summary>Labels only, no cells.</summary>
		LabelOnly
	}
}
