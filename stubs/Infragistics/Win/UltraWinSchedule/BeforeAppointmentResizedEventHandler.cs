// Stand-in for the missing rest of the control library: handler of the events that carry BeforeAppointmentResizedEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry BeforeAppointmentResizedEventArgs.</summary>
	public delegate void BeforeAppointmentResizedEventHandler(object sender, BeforeAppointmentResizedEventArgs e);
}
