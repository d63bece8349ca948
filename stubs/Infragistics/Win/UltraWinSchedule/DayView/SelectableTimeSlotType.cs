// Stand-in for the missing rest of the control library: what a selectable time slot of the day view stands for.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>What a selectable time slot of the day view stands for.</summary>
	public enum SelectableTimeSlotType
	{
		/// <summary>A time slot selected with the mouse.</summary>
		TimeSlotSelection = 0,
		/// <summary>A time slot under an appointment being resized.</summary>
		AppointmentResizing = 1,
		/// <summary>A time slot of a date selected with the mouse or the keys (the selection manager's name for TimeSlotSelection).</summary>
		Date = TimeSlotSelection,
	}
}
