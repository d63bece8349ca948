// Stand-in for the missing rest of the control library: the parts of an appointment element of the timeline view a point can fall on.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The parts of an appointment element of the timeline view a point can fall on.</summary>
	public enum AppointmentHitTestArea
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Appointment.</summary>
		Appointment = 1,
		/// <summary>Start.</summary>
		Start = 2,
		/// <summary>End.</summary>
		End = 3,
		/// <summary>StartAndEnd.</summary>
		StartAndEnd = 4,
		/// <summary>Location.</summary>
		Location = 5,
		/// <summary>Recurrence.</summary>
		Recurrence = 6,
		/// <summary>Reminder.</summary>
		Reminder = 7,
		/// <summary>DateTimeContinuationIndicatorFrom.</summary>
		DateTimeContinuationIndicatorFrom = 8,
		/// <summary>DateTimeContinuationIndicatorTo.</summary>
		DateTimeContinuationIndicatorTo = 9,
	}
}
