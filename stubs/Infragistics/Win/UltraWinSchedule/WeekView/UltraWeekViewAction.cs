// Stand-in for the missing rest of the control library: the actions of the week view that keys are mapped to.
namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>The actions of the week view that keys are mapped to.</summary>
	public enum UltraWeekViewAction
	{
		/// <summary>The next visible day becomes active.</summary>
		NextDay,
		/// <summary>The previous visible day becomes active.</summary>
		PreviousDay,
		/// <summary>The day in the left column becomes active.</summary>
		DayToTheLeft,
		/// <summary>The day in the right column becomes active.</summary>
		DayToTheRight,
		/// <summary>The first day of the week becomes active.</summary>
		FirstDayInWeek,
		/// <summary>The last day of the week becomes active.</summary>
		LastDayInWeek,
		/// <summary>The view scrolls back a large change.</summary>
		ScrollUpByLargeChange,
		/// <summary>The view scrolls on a large change.</summary>
		ScrollDownByLargeChange,
		/// <summary>The next activity is selected.</summary>
		NextActivityByTab,
		/// <summary>The previous activity is selected.</summary>
		PreviousActivityByTab,
		/// <summary>The active day's selection is toggled.</summary>
		ToggleDaySelection,
		/// <summary>The selected activity is edited in place.</summary>
		EnterEditMode,
		/// <summary>In-place editing ends, keeping the text.</summary>
		ExitEditModeAndSaveChanges,
		/// <summary>In-place editing ends, dropping the text.</summary>
		ExitEditModeAndCancelChanges,
		/// <summary>The selected activities are deleted.</summary>
		RemoveSelectedActivities,
		/// <summary>The appointment dialog is shown for the selected appointment.</summary>
		DisplayAppointmentDialog,
		/// <summary>A new appointment is added on the active day.</summary>
		AddNewAppointment,
	}
}
