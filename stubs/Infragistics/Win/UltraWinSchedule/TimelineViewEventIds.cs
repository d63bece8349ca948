// Stand-in for the missing rest of the control library: the events of the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The events of the timeline view.</summary>
	public enum TimelineViewEventIds
	{
		/// <summary>ActiveOwnerChanged.</summary>
		ActiveOwnerChanged = 0,
		/// <summary>ActiveOwnerChanging.</summary>
		ActiveOwnerChanging = 1,
		/// <summary>ActivityScrollButtonClicked.</summary>
		ActivityScrollButtonClicked = 2,
		/// <summary>ActivityScrollButtonToolTipDisplaying.</summary>
		ActivityScrollButtonToolTipDisplaying = 3,
		/// <summary>AppointmentEditModeEntered.</summary>
		AppointmentEditModeEntered = 4,
		/// <summary>AppointmentEditModeExited.</summary>
		AppointmentEditModeExited = 5,
		/// <summary>AppointmentEnteringEditMode.</summary>
		AppointmentEnteringEditMode = 6,
		/// <summary>AppointmentExitingEditMode.</summary>
		AppointmentExitingEditMode = 7,
		/// <summary>AppointmentToolTipDisplaying.</summary>
		AppointmentToolTipDisplaying = 8,
		/// <summary>ColumnHeaderInitializing.</summary>
		ColumnHeaderInitializing = 9,
		/// <summary>ColumnHeaderToolTipDisplaying.</summary>
		ColumnHeaderToolTipDisplaying = 10,
		/// <summary>DateNavigationButtonClicked.</summary>
		DateNavigationButtonClicked = 11,
		/// <summary>DateTimeIntervalLabelToolTipDisplaying.</summary>
		DateTimeIntervalLabelToolTipDisplaying = 12,
		/// <summary>HolidayToolTipDisplaying.</summary>
		HolidayToolTipDisplaying = 13,
		/// <summary>OwnerHeaderToolTipDisplaying.</summary>
		OwnerHeaderToolTipDisplaying = 14,
		/// <summary>PrimaryIntervalChanged.</summary>
		PrimaryIntervalChanged = 15,
		/// <summary>SelectedAppointmentsDeleted.</summary>
		SelectedAppointmentsDeleted = 16,
		/// <summary>SelectedAppointmentsDeleting.</summary>
		SelectedAppointmentsDeleting = 17,
		/// <summary>SelectedDateTimeRangeChanged.</summary>
		SelectedDateTimeRangeChanged = 18,
		/// <summary>SelectedDateTimeRangeChanging.</summary>
		SelectedDateTimeRangeChanging = 19,
		/// <summary>VisibleDateTimeRangeChanged.</summary>
		VisibleDateTimeRangeChanged = 20,
	}
}
