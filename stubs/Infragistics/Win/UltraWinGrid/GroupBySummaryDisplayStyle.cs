// Stand-in for the missing rest of the control library: grid enumeration GroupBySummaryDisplayStyle (where summaries of group-by rows show).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>where summaries of group-by rows show</summary>
	public enum GroupBySummaryDisplayStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Text.</summary>
		Text,
		/// <summary>SummaryCells.</summary>
		SummaryCells,
		/// <summary>SummaryCellsAlwaysBelowDescription.</summary>
		SummaryCellsAlwaysBelowDescription,
	}
}
