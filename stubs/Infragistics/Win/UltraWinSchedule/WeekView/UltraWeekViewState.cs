// Stand-in for the missing rest of the control library: the state bits of the week view that its key mappings test.
namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>The state bits of the week view that its key mappings test.</summary>
	[System.Flags]
	public enum UltraWeekViewState : long
	{
		/// <summary>The view has an active day.</summary>
		HasActiveDay = 1L << 0,
		/// <summary>The active day is the first visible day.</summary>
		ActiveDayIsFirstDayInWeek = 1L << 1,
		/// <summary>The active day is the last visible day.</summary>
		ActiveDayIsLastDayInWeek = 1L << 2,
		/// <summary>An activity is edited in place.</summary>
		InEditMode = 1L << 3,
		/// <summary>The activity edited is an appointment.</summary>
		ActivityBeingEditedIsAppointment = 1L << 4,
		/// <summary>The activity edited is a note.</summary>
		ActivityBeingEditedIsNote = 1L << 5,
		/// <summary>Double clicks and Enter show the appointment dialog.</summary>
		AutoAppointmentDialog = 1L << 6,
		/// <summary>Appointments are selected.</summary>
		HasAppointmentsSelected = 1L << 7,
		/// <summary>No activity is selected.</summary>
		HasNoActivitiesSelected = 1L << 8,
		/// <summary>The next day is within MinDate and MaxDate.</summary>
		NextDayIsInMinMaxRange = 1L << 9,
		/// <summary>The previous day is within MinDate and MaxDate.</summary>
		PreviousDayIsInMinMaxRange = 1L << 10,
		/// <summary>The pivot item is an activity.</summary>
		PivotIsActivity = 1L << 11,
		/// <summary>The pivot item is a day.</summary>
		PivotIsDay = 1L << 12,
		/// <summary>The pivot day is in the top half of its row.</summary>
		PivotIsInTopRow = 1L << 13,
		/// <summary>The pivot day is in the bottom half of its row.</summary>
		PivotIsInBottomRow = 1L << 14,
		/// <summary>The pivot item is locked.</summary>
		PivotIsLocked = 1L << 15,
	}
}
