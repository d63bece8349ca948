// Stand-in for the missing rest of the control library: for which owners the timeline view shows holidays.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>For which owners the timeline view shows holidays.</summary>
	public enum TimelineViewHolidayVisibility
	{
		/// <summary>ShowForAllOwners.</summary>
		ShowForAllOwners = 0,
		/// <summary>ShowForUnassignedOwner.</summary>
		ShowForUnassignedOwner = 1,
		/// <summary>Hide.</summary>
		Hide = 2,
	}
}
