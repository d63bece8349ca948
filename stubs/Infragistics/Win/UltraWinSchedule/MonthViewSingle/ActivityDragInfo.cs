// Stand-in for the missing rest of the control library: what a month or week view remembers while an activity is resized with the mouse.
using System;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The state of an activity resize by mouse in a month or week view.</summary>
	internal class ActivityDragInfo
	{
		private readonly UltraMonthViewSingleBase control;

		/// <summary>Creates the state for a control.</summary>
		internal ActivityDragInfo(UltraMonthViewSingleBase control)
		{
			this.control = control;
		}

		/// <summary>The control.</summary>
		internal UltraMonthViewSingleBase Control { get { return this.control; } }

		/// <summary>The date under the mouse when the resize started.</summary>
		internal DateTime StartDragDate { get; set; }

		/// <summary>The date under the mouse at the last move.</summary>
		internal DateTime LastDragDate { get; set; }

		/// <summary>The activity's start when the resize started.</summary>
		internal DateTime StartDateTime { get; set; }

		/// <summary>The activity's end when the resize started.</summary>
		internal DateTime EndDateTime { get; set; }

		/// <summary>True once the mouse moved to another date.</summary>
		internal bool MouseMovedSinceDragStart { get; set; }
	}
}
