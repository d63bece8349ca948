// Stand-in for the missing rest of the control library: the element kinds of the timeline view that have an application-style role.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The element kinds of the timeline view that have an application-style role.</summary>
	public enum TimelineViewApplicationStylingRole
	{
		/// <summary>TimelineViewControlArea.</summary>
		TimelineViewControlArea = 0,
		/// <summary>TimelineViewColumnHeaderHours.</summary>
		TimelineViewColumnHeaderHours = 1,
		/// <summary>TimelineViewColumnHeaderMinutes.</summary>
		TimelineViewColumnHeaderMinutes = 2,
		/// <summary>TimelineViewColumnHeaderDateNavigationButton.</summary>
		TimelineViewColumnHeaderDateNavigationButton = 3,
		/// <summary>TimelineViewRowLabel.</summary>
		TimelineViewRowLabel = 4,
		/// <summary>TimelineViewColumnHeaderDays.</summary>
		TimelineViewColumnHeaderDays = 5,
	}
}
