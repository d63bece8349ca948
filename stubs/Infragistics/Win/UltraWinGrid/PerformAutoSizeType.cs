// Stand-in for the missing rest of the control library: grid enumeration PerformAutoSizeType (which rows a column auto-size looks at).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>which rows a column auto-size looks at</summary>
	public enum PerformAutoSizeType
	{
		/// <summary>None.</summary>
		None,
		/// <summary>VisibleRows.</summary>
		VisibleRows,
		/// <summary>AllRowsInBand.</summary>
		AllRowsInBand,
	}
}
