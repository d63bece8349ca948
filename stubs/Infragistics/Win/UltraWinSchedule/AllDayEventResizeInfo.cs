// Stand-in for the missing rest of the control library: the state of an all-day event resized with the mouse in the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The state of an all-day event resized with the mouse in the day view.</summary>
	internal class AllDayEventResizeInfo
	{
		/// <summary>The appointment being resized.</summary>
		internal Appointment AppointmentBeingResized;

		/// <summary>Whether the right edge is dragged.</summary>
		internal bool IsRightResize;

		/// <summary>The start before the resize.</summary>
		internal DateTime originalStartDateTime;

		/// <summary>The end before the resize.</summary>
		internal DateTime originalEndDateTime;

		/// <summary>Whether the mouse moved the edge.</summary>
		internal bool wasMoved;
	}
}
