// Stand-in for the missing rest of the control library: the states of the timeline view that key mappings test.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The states of the timeline view that key mappings test.</summary>
	[Flags]
	public enum UltraTimelineViewState : long
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>ActiveOwner.</summary>
		ActiveOwner = 1,
		/// <summary>ActiveOwnerLocked.</summary>
		ActiveOwnerLocked = 2,
		/// <summary>ActivitySelected.</summary>
		ActivitySelected = 4,
		/// <summary>AppointmentEditing.</summary>
		AppointmentEditing = 8,
		/// <summary>AppointmentResizing.</summary>
		AppointmentResizing = 16,
		/// <summary>AutoAppointmentCreate.</summary>
		AutoAppointmentCreate = 32,
		/// <summary>AutoAppointmentDialog.</summary>
		AutoAppointmentDialog = 64,
		/// <summary>DateTimeRangeSelected.</summary>
		DateTimeRangeSelected = 128,
		/// <summary>MultipleOwners.</summary>
		MultipleOwners = 256,
		/// <summary>NonVisibleOwners.</summary>
		NonVisibleOwners = 512,
		/// <summary>OnlyAppointmentsSelected.</summary>
		OnlyAppointmentsSelected = 1024,
		/// <summary>SingleAppointmentSelected.</summary>
		SingleAppointmentSelected = 2048,
		/// <summary>TabKeyNavigatesNext.</summary>
		TabKeyNavigatesNext = 4096,
		/// <summary>TabKeyNavigatesPrevious.</summary>
		TabKeyNavigatesPrevious = 8192,
	}
}
