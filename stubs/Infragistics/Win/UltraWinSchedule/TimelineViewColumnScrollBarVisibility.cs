// Stand-in for the missing rest of the control library: whether the timeline view shows its column scroll bar.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether the timeline view shows its column scroll bar.</summary>
	public enum TimelineViewColumnScrollBarVisibility
	{
		/// <summary>Show.</summary>
		Show = 0,
		/// <summary>Hide.</summary>
		Hide = 1,
	}
}
