// Stand-in for the missing rest of the control library: the AppointmentPropIds enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of AppointmentPropIds.</summary>
	public enum AppointmentPropIds
	{
		/// <summary>No property.</summary>
		None = -1,
		/// <summary>All properties.</summary>
		All = -2,
		/// <summary>AllDayEvent.</summary>
		AllDayEvent = 0,
		/// <summary>AllPropertiesMember.</summary>
		AllPropertiesMember,
		/// <summary>Description.</summary>
		Description,
		/// <summary>End.</summary>
		End,
		/// <summary>IntervalUnits.</summary>
		IntervalUnits,
		/// <summary>Key.</summary>
		Key,
		/// <summary>OriginalStart.</summary>
		OriginalStart,
		/// <summary>OwnerKey.</summary>
		OwnerKey,
		/// <summary>RecurrenceId.</summary>
		RecurrenceId,
		/// <summary>RecurrencePattern.</summary>
		RecurrencePattern,
		/// <summary>ReminderEnabled.</summary>
		ReminderEnabled,
		/// <summary>ReminderInterval.</summary>
		ReminderInterval,
		/// <summary>Start.</summary>
		Start,
		/// <summary>Subject.</summary>
		Subject,
	}
}
