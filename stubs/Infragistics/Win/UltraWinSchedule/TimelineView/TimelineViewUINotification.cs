// Stand-in for the missing rest of the control library: the user actions of the timeline view that its action notifier reports.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>The user actions of the timeline view that its action notifier reports.</summary>
	public enum TimelineViewUINotification
	{
		/// <summary>Scroll.</summary>
		Scroll = 0,
		/// <summary>ColumnResizing.</summary>
		ColumnResizing = 1,
		/// <summary>ColumnResized.</summary>
		ColumnResized = 2,
		/// <summary>ColumnAutoSizing.</summary>
		ColumnAutoSizing = 3,
		/// <summary>ColumnAutoSized.</summary>
		ColumnAutoSized = 4,
		/// <summary>RowResizing.</summary>
		RowResizing = 5,
		/// <summary>RowResized.</summary>
		RowResized = 6,
		/// <summary>KeyActionPerforming.</summary>
		KeyActionPerforming = 7,
		/// <summary>KeyActionPerformed.</summary>
		KeyActionPerformed = 8,
	}
}
