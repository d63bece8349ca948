// Stand-in for the missing rest of the control library: the ids of the events of the month and week views.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Ids of the events of the month and week views.</summary>
	public enum UltraMonthViewSingleEventIds
	{
		/// <summary>DayOfWeekHeaderClicked</summary>
		DayOfWeekHeaderClicked,
		/// <summary>WeekHeaderClicked</summary>
		WeekHeaderClicked,
		/// <summary>BeforePerformAction</summary>
		BeforePerformAction,
		/// <summary>AfterPerformAction</summary>
		AfterPerformAction,
	}
}
