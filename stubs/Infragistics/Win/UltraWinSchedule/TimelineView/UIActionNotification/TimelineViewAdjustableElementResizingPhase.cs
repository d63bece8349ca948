// Stand-in for the missing rest of the control library: the phases of a resize of a column or row of the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>The phases of a resize of a column or row of the timeline view.</summary>
	public enum TimelineViewAdjustableElementResizingPhase
	{
		/// <summary>Beginning.</summary>
		Beginning = 0,
		/// <summary>Continuing.</summary>
		Continuing = 1,
		/// <summary>Ending.</summary>
		Ending = 2,
		/// <summary>Canceling.</summary>
		Canceling = 3,
	}
}
