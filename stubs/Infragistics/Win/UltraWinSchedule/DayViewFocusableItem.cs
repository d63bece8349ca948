// Stand-in for the missing rest of the control library: the kinds of item of the day view that take the focus.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The kinds of item of the day view that take the focus.</summary>
	public enum DayViewFocusableItem
	{
		/// <summary>Appointment.</summary>
		Appointment = 0,
		/// <summary>Holiday.</summary>
		Holiday = 1,
		/// <summary>SelectableTimeSlot.</summary>
		SelectableTimeSlot = 2,
		/// <summary>VisibleDay.</summary>
		VisibleDay = 3,
	}
}
