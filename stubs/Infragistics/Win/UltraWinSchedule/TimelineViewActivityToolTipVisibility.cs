// Stand-in for the missing rest of the control library: when the timeline view shows activity tooltips.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>When the timeline view shows activity tooltips.</summary>
	public enum TimelineViewActivityToolTipVisibility
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>Always.</summary>
		Always = 1,
		/// <summary>Never.</summary>
		Never = 2,
		/// <summary>OnlyWhenNeeded.</summary>
		OnlyWhenNeeded = 3,
	}
}
