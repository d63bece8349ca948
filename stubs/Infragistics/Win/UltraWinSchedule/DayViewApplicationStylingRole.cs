// Stand-in for the missing rest of the control library: the element kinds of the day view that have an application-style role.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The element kinds of the day view that have an application-style role.</summary>
	public enum DayViewApplicationStylingRole
	{
		/// <summary>The all-day event area.</summary>
		DayViewAllDayEventArea,
		/// <summary>The control area.</summary>
		DayViewControlArea,
		/// <summary>The time slot descriptors (hour labels).</summary>
		DayViewTimeSlotDescriptor,
		/// <summary>A time slot outside the working hours.</summary>
		DayViewTimeSlotNonWorkingHour,
		/// <summary>A time slot within the working hours.</summary>
		DayViewTimeSlotWorkingHour,
	}
}
