// Stand-in for the missing rest of the control library: identifiers of the calendar info's events.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Identifiers of the calendar info's events.</summary>
	public enum CalendarInfoEventIds
	{
		/// <summary>CalendarInfoChanged.</summary>
		CalendarInfoChanged,
		/// <summary>AppointmentDataInitialized.</summary>
		AppointmentDataInitialized,
		/// <summary>AppointmentDataError.</summary>
		AppointmentDataError,
		/// <summary>OwnerDataInitialized.</summary>
		OwnerDataInitialized,
		/// <summary>OwnerDataError.</summary>
		OwnerDataError,
		/// <summary>NoteDataInitialized.</summary>
		NoteDataInitialized,
		/// <summary>NoteDataError.</summary>
		NoteDataError,
		/// <summary>TaskDataInitialized.</summary>
		TaskDataInitialized,
		/// <summary>TaskDataError.</summary>
		TaskDataError,
		/// <summary>ProjectDataInitialized.</summary>
		ProjectDataInitialized,
		/// <summary>ProjectDataError.</summary>
		ProjectDataError,
		/// <summary>TaskConstraintViolation.</summary>
		TaskConstraintViolation,
		/// <summary>BeforeAlternateSelectedDateRangeChange.</summary>
		BeforeAlternateSelectedDateRangeChange,
		/// <summary>AfterAlternateSelectedDateRangeChange.</summary>
		AfterAlternateSelectedDateRangeChange,
		/// <summary>Any other event.</summary>
		Other,
	}
}
