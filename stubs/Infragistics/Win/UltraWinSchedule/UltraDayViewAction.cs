// Stand-in for the missing rest of the control library: the actions the day view performs for keys.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The actions the day view performs for keys.</summary>
	public enum UltraDayViewAction
	{
		/// <summary>NextTimeSlot.</summary>
		NextTimeSlot = 0,
		/// <summary>PreviousTimeSlot.</summary>
		PreviousTimeSlot = 1,
		/// <summary>NextVisibleDay.</summary>
		NextVisibleDay = 2,
		/// <summary>PreviousVisibleDay.</summary>
		PreviousVisibleDay = 3,
		/// <summary>PageDown.</summary>
		PageDown = 4,
		/// <summary>PageUp.</summary>
		PageUp = 5,
		/// <summary>FirstWorkingHourTimeSlot.</summary>
		FirstWorkingHourTimeSlot = 6,
		/// <summary>LastWorkingHourTimeSlot.</summary>
		LastWorkingHourTimeSlot = 7,
		/// <summary>NextColumn.</summary>
		NextColumn = 8,
		/// <summary>PreviousColumn.</summary>
		PreviousColumn = 9,
		/// <summary>SameTimeSlotNextColumn.</summary>
		SameTimeSlotNextColumn = 10,
		/// <summary>SameTimeSlotPreviousColumn.</summary>
		SameTimeSlotPreviousColumn = 11,
		/// <summary>SameTimeSlotNextDay.</summary>
		SameTimeSlotNextDay = 12,
		/// <summary>SameTimeSlotPreviousDay.</summary>
		SameTimeSlotPreviousDay = 13,
		/// <summary>SameTimeSlotsNextDayForSelectedAppointments.</summary>
		SameTimeSlotsNextDayForSelectedAppointments = 14,
		/// <summary>SameTimeSlotsPreviousDayForSelectedAppointments.</summary>
		SameTimeSlotsPreviousDayForSelectedAppointments = 15,
		/// <summary>NextTimeSlotForLastSelectedAppointment.</summary>
		NextTimeSlotForLastSelectedAppointment = 16,
		/// <summary>PreviousTimeSlotForFirstSelectedAppointment.</summary>
		PreviousTimeSlotForFirstSelectedAppointment = 17,
		/// <summary>CreateAppointmentAndEnterEditMode.</summary>
		CreateAppointmentAndEnterEditMode = 18,
		/// <summary>EnterEditMode.</summary>
		EnterEditMode = 19,
		/// <summary>EndCurrentEditSaveChanges.</summary>
		EndCurrentEditSaveChanges = 20,
		/// <summary>EndCurrentEditDiscardChanges.</summary>
		EndCurrentEditDiscardChanges = 21,
		/// <summary>DeleteSelectedAppointments.</summary>
		DeleteSelectedAppointments = 22,
	}
}
