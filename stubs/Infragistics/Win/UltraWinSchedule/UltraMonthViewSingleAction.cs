// Stand-in for the missing rest of the control library: the actions of the single-month view that keys and code can perform.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The actions of the single-month view that keys and code can perform.</summary>
	public enum UltraMonthViewSingleAction
	{
		/// <summary>AddNewAppointment.</summary>
		AddNewAppointment,
		/// <summary>DisplayAppointmentDialog.</summary>
		DisplayAppointmentDialog,
		/// <summary>EnterEditMode.</summary>
		EnterEditMode,
		/// <summary>ExitEditModeAndCancelChanges.</summary>
		ExitEditModeAndCancelChanges,
		/// <summary>ExitEditModeAndSaveChanges.</summary>
		ExitEditModeAndSaveChanges,
		/// <summary>FirstDayInWeek.</summary>
		FirstDayInWeek,
		/// <summary>LastDayInWeek.</summary>
		LastDayInWeek,
		/// <summary>NextActivityByTab.</summary>
		NextActivityByTab,
		/// <summary>NextDay.</summary>
		NextDay,
		/// <summary>PreviousActivityByTab.</summary>
		PreviousActivityByTab,
		/// <summary>PreviousDay.</summary>
		PreviousDay,
		/// <summary>RemoveSelectedActivities.</summary>
		RemoveSelectedActivities,
		/// <summary>SameDayOfWeekInNextWeek.</summary>
		SameDayOfWeekInNextWeek,
		/// <summary>SameDayOfWeekInPreviousWeek.</summary>
		SameDayOfWeekInPreviousWeek,
		/// <summary>ScrollDownByLargeChange.</summary>
		ScrollDownByLargeChange,
		/// <summary>ScrollUpByLargeChange.</summary>
		ScrollUpByLargeChange,
		/// <summary>ToggleDaySelection.</summary>
		ToggleDaySelection
	}
}
