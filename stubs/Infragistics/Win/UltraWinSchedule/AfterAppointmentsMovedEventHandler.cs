// Stand-in for the missing rest of the control library: handler of the events that carry AfterAppointmentsMovedEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry AfterAppointmentsMovedEventArgs.</summary>
	public delegate void AfterAppointmentsMovedEventHandler(object sender, AfterAppointmentsMovedEventArgs e);
}
