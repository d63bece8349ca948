// Stand-in for the missing rest of the control library: the element kinds of a schedule control that have an application-style role.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The element kinds of a schedule control that have an application-style role.</summary>
	public enum ScheduleControlBaseApplicationStylingRole
	{
		/// <summary>An appointment.</summary>
		Appointment, /// <summary>A day.</summary>
		Day, /// <summary>A day within the view.</summary>
		DayWithinView, /// <summary>A header.</summary>
		Header, /// <summary>Today's header.</summary>
		HeaderToday, /// <summary>A holiday.</summary>
		Holiday, /// <summary>An all-day event.</summary>
		ScheduleAllDayEvent, /// <summary>An appointment.</summary>
		ScheduleAppointment, /// <summary>The click-to-add all-day event.</summary>
		ScheduleClickToAddAllDayEvent, /// <summary>The click-to-add appointment.</summary>
		ScheduleClickToAddAppointment, /// <summary>The current day.</summary>
		ScheduleCurrentDay, /// <summary>The current day's header.</summary>
		ScheduleCurrentDayHeader, /// <summary>A day.</summary>
		ScheduleDay, /// <summary>An appointment in a day.</summary>
		ScheduleDayAppointment, /// <summary>A day header.</summary>
		ScheduleDayHeader, /// <summary>A day-of-week header.</summary>
		ScheduleDayOfWeekHeader, /// <summary>A holiday.</summary>
		ScheduleHoliday, /// <summary>A month.</summary>
		ScheduleMonth, /// <summary>A month header.</summary>
		ScheduleMonthHeader, /// <summary>An owner.</summary>
		ScheduleOwner, /// <summary>An owner header.</summary>
		ScheduleOwnerHeader, /// <summary>A week.</summary>
		ScheduleWeek, /// <summary>An appointment in a week.</summary>
		ScheduleWeekAppointment, /// <summary>A week header.</summary>
		ScheduleWeekHeader, /// <summary>Today.</summary>
		Today
	}
}
