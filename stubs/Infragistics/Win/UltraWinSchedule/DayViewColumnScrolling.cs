// Stand-in for the missing rest of the control library: how the day view scrolls its columns and groups.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the day view scrolls its columns and groups.</summary>
	public enum DayViewColumnScrolling
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>None.</summary>
		None = 1,
		/// <summary>ColumnsAcrossGroups.</summary>
		ColumnsAcrossGroups = 2,
		/// <summary>ColumnsAndGroupsSeparately.</summary>
		ColumnsAndGroupsSeparately = 3,
		/// <summary>ColumnsWithinGroupsOnly.</summary>
		ColumnsWithinGroupsOnly = 4,
		/// <summary>GroupScrollButtonsOnly.</summary>
		GroupScrollButtonsOnly = 5,
		/// <summary>GroupScrollbarOnly.</summary>
		GroupScrollbarOnly = 6,
	}
}
