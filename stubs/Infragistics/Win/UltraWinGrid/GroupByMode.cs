// Stand-in for the missing rest of the control library: grid enumeration GroupByMode (how rows are grouped by a column's value).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how rows are grouped by a column's value</summary>
	public enum GroupByMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Value.</summary>
		Value,
		/// <summary>Text.</summary>
		Text,
		/// <summary>Date.</summary>
		Date,
		/// <summary>DateRange.</summary>
		DateRange,
		/// <summary>OutlookDate.</summary>
		OutlookDate,
		/// <summary>CalendarMonthYear.</summary>
		CalendarMonthYear,
	}
}
