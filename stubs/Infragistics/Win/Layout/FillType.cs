// Stand-in for the missing rest of the control library: how an item fills its cell.
namespace Infragistics.Win.Layout
{
	/// <summary>How an item fills its cell.</summary>
	public enum FillType
	{
		/// <summary>Keeps its preferred size.</summary>
		None,
		/// <summary>Fills the width.</summary>
		Horizontal,
		/// <summary>Fills the height.</summary>
		Vertical,
		/// <summary>Fills the cell.</summary>
		Both,
	}
}
