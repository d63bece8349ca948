// Stand-in for the missing rest of the control library: which header rows a double click on a column edge of the timeline view auto-sizes by.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which header rows a double click on a column edge of the timeline view auto-sizes by.</summary>
	public enum TimelineViewColumnAutoSizing
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>PrimaryIntervalOnly.</summary>
		PrimaryIntervalOnly = 1,
		/// <summary>AllVisibleIntervals.</summary>
		AllVisibleIntervals = 2,
	}
}
