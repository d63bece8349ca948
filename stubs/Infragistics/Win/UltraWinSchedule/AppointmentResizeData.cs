// Stand-in for the missing rest of the control library: the state of an appointment resized with the mouse in the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The state of an appointment resized with the mouse in the day view.</summary>
	internal class AppointmentResizeData
	{
		/// <summary>The appointment being resized.</summary>
		internal Appointment Appointment;

		/// <summary>Whether a resize is under way.</summary>
		internal bool Resizing;

		/// <summary>Whether the bottom edge is dragged.</summary>
		internal bool ResizingFromBottom;

		/// <summary>Whether the mouse moved the edge.</summary>
		internal bool WasMoved;

		/// <summary>Start before the resize.</summary>
		internal DateTime OriginalAppointmentStartTime;

		/// <summary>End before the resize.</summary>
		internal DateTime OriginalAppointmentEndTime;

		/// <summary>Overall position of the time slot the resize pivots on.</summary>
		internal int PivotTimeSlotOverallPosition;

		/// <summary>Number of time slots spanned at the last mouse move.</summary>
		internal int LastTotalTimeSlotsSpanned;

		/// <summary>Ends the resize and forgets its state.</summary>
		internal void EndResize()
		{
			this.Resizing = false;
			this.WasMoved = false;
			this.Appointment = null;
			this.LastTotalTimeSlotsSpanned = 0;
		}
	}
}
