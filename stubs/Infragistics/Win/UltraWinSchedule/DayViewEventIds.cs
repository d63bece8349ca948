// Stand-in for the missing rest of the control library: the events of the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The events of the day view.</summary>
	public enum DayViewEventIds
	{
		/// <summary>BeforeAppointmentEdited.</summary>
		BeforeAppointmentEdited = 0,
		/// <summary>AfterAppointmentEdited.</summary>
		AfterAppointmentEdited = 1,
		/// <summary>BeforeAppointmentsMoved.</summary>
		BeforeAppointmentsMoved = 2,
		/// <summary>AfterAppointmentsMoved.</summary>
		AfterAppointmentsMoved = 3,
		/// <summary>BeforeAppointmentResized.</summary>
		BeforeAppointmentResized = 4,
		/// <summary>AfterAppointmentResized.</summary>
		AfterAppointmentResized = 5,
		/// <summary>BeforeTimeSlotSelectionChanged.</summary>
		BeforeTimeSlotSelectionChanged = 6,
		/// <summary>AfterTimeSlotSelectionChanged.</summary>
		AfterTimeSlotSelectionChanged = 7,
		/// <summary>BeforeAppointmentToolTipDisplayed.</summary>
		BeforeAppointmentToolTipDisplayed = 8,
		/// <summary>BeforeHolidayToolTipDisplayed.</summary>
		BeforeHolidayToolTipDisplayed = 9,
		/// <summary>BeforeAppointmentsDeleted.</summary>
		BeforeAppointmentsDeleted = 10,
		/// <summary>AfterAppointmentsDeleted.</summary>
		AfterAppointmentsDeleted = 11,
		/// <summary>BeforeScroll.</summary>
		BeforeScroll = 12,
		/// <summary>AfterScroll.</summary>
		AfterScroll = 13,
		/// <summary>InitializeVisibleDay.</summary>
		InitializeVisibleDay = 14,
		/// <summary>BeforeActiveOwnerChanged.</summary>
		BeforeActiveOwnerChanged = 15,
		/// <summary>AfterActiveOwnerChanged.</summary>
		AfterActiveOwnerChanged = 16,
		/// <summary>AfterPerformAction.</summary>
		AfterPerformAction = 17,
		/// <summary>BeforePerformAction.</summary>
		BeforePerformAction = 18,
		/// <summary>AppointmentsDragComplete.</summary>
		AppointmentsDragComplete = 19,
	}
}
