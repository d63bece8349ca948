// Stand-in for the missing rest of the control library: the state bits of the single-month view that its key mappings test.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The state bits of the single-month view that its key mappings test.</summary>
	[System.Flags]
	public enum UltraMonthViewSingleState : long
	{
		/// <summary>AutoAppointmentDialog.</summary>
		AutoAppointmentDialog = 1L << 0,
		/// <summary>HasActiveDay.</summary>
		HasActiveDay = 1L << 1,
		/// <summary>HasNoSelectedActivities.</summary>
		HasNoSelectedActivities = 1L << 2,
		/// <summary>HasSelectedActivities.</summary>
		HasSelectedActivities = 1L << 3,
		/// <summary>IsActiveDayAtFirstVisibleDay.</summary>
		IsActiveDayAtFirstVisibleDay = 1L << 4,
		/// <summary>IsActiveDayAtFirstVisibleDayInWeek.</summary>
		IsActiveDayAtFirstVisibleDayInWeek = 1L << 5,
		/// <summary>IsActiveDayAtLastVisibleDay.</summary>
		IsActiveDayAtLastVisibleDay = 1L << 6,
		/// <summary>IsActiveDayFriday.</summary>
		IsActiveDayFriday = 1L << 7,
		/// <summary>IsActiveDaySaturday.</summary>
		IsActiveDaySaturday = 1L << 8,
		/// <summary>IsAppointmentLocked.</summary>
		IsAppointmentLocked = 1L << 9,
		/// <summary>IsEditingAppointment.</summary>
		IsEditingAppointment = 1L << 10,
		/// <summary>IsEditingNote.</summary>
		IsEditingNote = 1L << 11,
		/// <summary>IsInEditMode.</summary>
		IsInEditMode = 1L << 12,
		/// <summary>IsPivotItemADay.</summary>
		IsPivotItemADay = 1L << 13,
		/// <summary>IsPivotItemAnAppointment.</summary>
		IsPivotItemAnAppointment = 1L << 14,
		/// <summary>NextDayIsInMinMaxRange.</summary>
		NextDayIsInMinMaxRange = 1L << 15,
		/// <summary>PreviousDayIsInMinMaxRange.</summary>
		PreviousDayIsInMinMaxRange = 1L << 16
	}
}
