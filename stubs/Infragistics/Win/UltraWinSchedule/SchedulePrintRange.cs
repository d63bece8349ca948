// Stand-in for the missing rest of the control library: which dates a schedule print document prints.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which dates a schedule print document prints.</summary>
	public enum SchedulePrintRange
	{
		/// <summary>The dates of its date range.</summary>
		DateRange,
		/// <summary>The dates given by its start and end dates.</summary>
		SpecifiedDateRange
	}
}
