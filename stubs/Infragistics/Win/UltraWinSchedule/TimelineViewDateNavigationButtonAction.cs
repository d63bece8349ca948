// Stand-in for the missing rest of the control library: what the date navigation buttons of the timeline view do.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What the date navigation buttons of the timeline view do.</summary>
	public enum TimelineViewDateNavigationButtonAction
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>ScrollByInterval.</summary>
		ScrollByInterval = 1,
		/// <summary>ScrollByPage.</summary>
		ScrollByPage = 2,
	}
}
