// Stand-in for the missing rest of the control library: the groups of events of the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The groups of events of the timeline view.</summary>
	public enum TimelineViewEventGroups
	{
		/// <summary>AllEvents.</summary>
		AllEvents = 0,
		/// <summary>BeforeEvents.</summary>
		BeforeEvents = 1,
		/// <summary>AfterEvents.</summary>
		AfterEvents = 2,
	}
}
