// Stand-in for the missing rest of the control library: grid enumeration SummaryDisplayAreas (where summaries show).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>where summaries show</summary>
	[System.Flags]
	public enum SummaryDisplayAreas
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Top.</summary>
		Top = 1,
		/// <summary>Bottom.</summary>
		Bottom = 2,
		/// <summary>InGroupByRows.</summary>
		InGroupByRows = 4,
		/// <summary>GroupByRowsFooter.</summary>
		GroupByRowsFooter = 8,
		/// <summary>Default.</summary>
		Default = 16,
	}
}
