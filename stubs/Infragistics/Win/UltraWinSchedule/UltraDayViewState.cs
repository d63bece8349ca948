// Stand-in for the missing rest of the control library: the states of the day view that key mappings test.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The states of the day view that key mappings test.</summary>
	[Flags]
	public enum UltraDayViewState : long
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>TimeSlotSelected.</summary>
		TimeSlotSelected = 1,
		/// <summary>AppointmentsSelected.</summary>
		AppointmentsSelected = 2,
		/// <summary>AppointmentInEdit.</summary>
		AppointmentInEdit = 4,
		/// <summary>VisibleDaySelected.</summary>
		VisibleDaySelected = 8,
		/// <summary>SelectingTimeSlots.</summary>
		SelectingTimeSlots = 16,
		/// <summary>DraggingAppointments.</summary>
		DraggingAppointments = 32,
		/// <summary>ResizingAppointment.</summary>
		ResizingAppointment = 64,
		/// <summary>AutoAppointmentCreate.</summary>
		AutoAppointmentCreate = 128,
		/// <summary>ActiveOwnerLocked.</summary>
		ActiveOwnerLocked = 256,
		/// <summary>Grouping.</summary>
		Grouping = 512,
		/// <summary>NextDayIsInMinMaxRange.</summary>
		NextDayIsInMinMaxRange = 1024,
		/// <summary>PreviousDayIsInMinMaxRange.</summary>
		PreviousDayIsInMinMaxRange = 2048,
	}
}
