// Stand-in for the missing rest of the control library: actions a multi-month view performs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Actions a multi-month view performs.</summary>
	public enum MonthViewMultiAction
	{
		/// <summary>Shows the first month that can be shown.</summary>
		FirstMonth,
		/// <summary>Shows the last month that can be shown.</summary>
		LastMonth,
		/// <summary>Shows the previous month.</summary>
		PreviousMonth,
		/// <summary>Shows the next month.</summary>
		NextMonth,
		/// <summary>Enters the month navigation row.</summary>
		MonthNavigationRowActivate,
		/// <summary>Leaves the month navigation row.</summary>
		MonthNavigationRowDeactivate,
	}
}
