// Stand-in for the missing rest of the control library: handler of the events that carry BeforeAppointmentsDeletedEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry BeforeAppointmentsDeletedEventArgs.</summary>
	public delegate void BeforeAppointmentsDeletedEventHandler(object sender, BeforeAppointmentsDeletedEventArgs e);
}
