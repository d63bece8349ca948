// Stand-in for the missing rest of the control library: the actions the timeline view performs for keys.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The actions the timeline view performs for keys.</summary>
	public enum UltraTimelineViewAction
	{
		/// <summary>FirstVisibleOwner.</summary>
		FirstVisibleOwner = 0,
		/// <summary>LastVisibleOwner.</summary>
		LastVisibleOwner = 1,
		/// <summary>PreviousVisibleOwner.</summary>
		PreviousVisibleOwner = 2,
		/// <summary>NextVisibleOwner.</summary>
		NextVisibleOwner = 3,
		/// <summary>PageUp.</summary>
		PageUp = 4,
		/// <summary>PageDown.</summary>
		PageDown = 5,
		/// <summary>PageLeft.</summary>
		PageLeft = 6,
		/// <summary>PageRight.</summary>
		PageRight = 7,
		/// <summary>SelectDateTimeRangeFirst.</summary>
		SelectDateTimeRangeFirst = 8,
		/// <summary>SelectDateTimeRangeLast.</summary>
		SelectDateTimeRangeLast = 9,
		/// <summary>SelectDateTimeRangePrevious.</summary>
		SelectDateTimeRangePrevious = 10,
		/// <summary>SelectDateTimeRangeNext.</summary>
		SelectDateTimeRangeNext = 11,
		/// <summary>SelectDateTimeRangePreviousFromActivity.</summary>
		SelectDateTimeRangePreviousFromActivity = 12,
		/// <summary>SelectDateTimeRangeNextFromActivity.</summary>
		SelectDateTimeRangeNextFromActivity = 13,
		/// <summary>ExtendSelectedDateTimeRangeBackward.</summary>
		ExtendSelectedDateTimeRangeBackward = 14,
		/// <summary>ExtendSelectedDateTimeRangeForward.</summary>
		ExtendSelectedDateTimeRangeForward = 15,
		/// <summary>ClearSelectedDateTimeRange.</summary>
		ClearSelectedDateTimeRange = 16,
		/// <summary>AutoCreateAppointment.</summary>
		AutoCreateAppointment = 17,
		/// <summary>LaunchAppointmentDialog.</summary>
		LaunchAppointmentDialog = 18,
		/// <summary>EnterEditMode.</summary>
		EnterEditMode = 19,
		/// <summary>ExitEditModeSave.</summary>
		ExitEditModeSave = 20,
		/// <summary>ExitEditModeCancel.</summary>
		ExitEditModeCancel = 21,
		/// <summary>DeleteSelectedAppointments.</summary>
		DeleteSelectedAppointments = 22,
		/// <summary>SelectNextActivity.</summary>
		SelectNextActivity = 23,
		/// <summary>SelectPreviousActivity.</summary>
		SelectPreviousActivity = 24,
		/// <summary>SelectFirstActivity.</summary>
		SelectFirstActivity = 25,
		/// <summary>SelectLastActivity.</summary>
		SelectLastActivity = 26,
		/// <summary>ScrollHorizontalForward.</summary>
		ScrollHorizontalForward = 27,
		/// <summary>ScrollHorizontalBackward.</summary>
		ScrollHorizontalBackward = 28,
		/// <summary>ScrollVerticalUp.</summary>
		ScrollVerticalUp = 29,
		/// <summary>ScrollVerticalDown.</summary>
		ScrollVerticalDown = 30,
		/// <summary>ScrollForwardOneInterval.</summary>
		ScrollForwardOneInterval = 31,
		/// <summary>ScrollBackwardOneInterval.</summary>
		ScrollBackwardOneInterval = 32,
		/// <summary>ScrollToBeginningOfCurrentDay.</summary>
		ScrollToBeginningOfCurrentDay = 33,
		/// <summary>ScrollToBeginningOfCurrentMonth.</summary>
		ScrollToBeginningOfCurrentMonth = 34,
		/// <summary>ScrollToBeginningOfCurrentYear.</summary>
		ScrollToBeginningOfCurrentYear = 35,
		/// <summary>ScrollToNextDay.</summary>
		ScrollToNextDay = 36,
		/// <summary>ScrollToNextMonth.</summary>
		ScrollToNextMonth = 37,
		/// <summary>ScrollToNextYear.</summary>
		ScrollToNextYear = 38,
		/// <summary>ScrollToPreviousDay.</summary>
		ScrollToPreviousDay = 39,
		/// <summary>ScrollToPreviousMonth.</summary>
		ScrollToPreviousMonth = 40,
		/// <summary>ScrollToPreviousYear.</summary>
		ScrollToPreviousYear = 41,
	}
}
