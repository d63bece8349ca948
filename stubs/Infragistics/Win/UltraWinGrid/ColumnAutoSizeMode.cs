// Stand-in for the missing rest of the control library: how a grid column sizes itself to its contents.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>How a grid column sizes itself to its contents.</summary>
	public enum ColumnAutoSizeMode
	{
		/// <summary>The column is not sized to its contents.</summary>
		None,
		/// <summary>Sized to the visible rows.</summary>
		VisibleRows,
		/// <summary>Sized to all rows.</summary>
		AllRowsInBand,
	}
}
