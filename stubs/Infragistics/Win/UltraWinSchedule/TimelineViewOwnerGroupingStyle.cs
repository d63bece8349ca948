// Stand-in for the missing rest of the control library: how the timeline view shows several owners.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the timeline view shows several owners.</summary>
	public enum TimelineViewOwnerGroupingStyle
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>Separate.</summary>
		Separate = 1,
		/// <summary>Merged.</summary>
		Merged = 2,
	}
}
