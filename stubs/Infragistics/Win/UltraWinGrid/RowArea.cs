// Stand-in for the missing rest of the control library: the parts of a grid row.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The parts of a grid row.</summary>
	public enum RowArea
	{
		/// <summary>The cells.</summary>
		Cells,
		/// <summary>The row selector.</summary>
		RowSelectorArea,
		/// <summary>Another part (preview, borders).</summary>
		Other,
	}
}
