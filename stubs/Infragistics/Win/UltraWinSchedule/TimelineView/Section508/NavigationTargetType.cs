// Stand-in for the missing rest of the control library: what keyboard navigation of the timeline view moves to.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	/// <summary>What keyboard navigation of the timeline view moves to.</summary>
	public enum NavigationTargetType
	{
		/// <summary>Interval.</summary>
		Interval = 0,
		/// <summary>Owner.</summary>
		Owner = 1,
	}
}
