// Stand-in for the missing rest of the control library: handler of the events that carry AppointmentEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry AppointmentEventArgs.</summary>
	public delegate void AfterAppointmentResizedEventHandler(object sender, AppointmentEventArgs e);
}
