// Stand-in for the missing rest of the control library: which appointments the timeline view shows.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which appointments the timeline view shows.</summary>
	public enum TimelineViewAppointmentVisibility
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>Show.</summary>
		Show = 1,
		/// <summary>Hide.</summary>
		Hide = 2,
		/// <summary>HideAllDayEvents.</summary>
		HideAllDayEvents = 3,
	}
}
