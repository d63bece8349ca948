// Stand-in for the missing rest of the control library: whether the timeline view shows the buttons that scroll to hidden activities.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether the timeline view shows the buttons that scroll to hidden activities.</summary>
	public enum TimelineViewActivityScrollButtonVisibility
	{
		/// <summary>Show.</summary>
		Show = 0,
		/// <summary>Hide.</summary>
		Hide = 1,
	}
}
