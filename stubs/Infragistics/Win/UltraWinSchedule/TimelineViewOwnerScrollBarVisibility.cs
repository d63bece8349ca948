// Stand-in for the missing rest of the control library: when the timeline view shows its owner scroll bar.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>When the timeline view shows its owner scroll bar.</summary>
	public enum TimelineViewOwnerScrollBarVisibility
	{
		/// <summary>ShowIfRequired.</summary>
		ShowIfRequired = 0,
		/// <summary>ShowOnlyWhenNeeded.</summary>
		ShowOnlyWhenNeeded = 1,
		/// <summary>ShowAlways.</summary>
		ShowAlways = 2,
	}
}
