// Stand-in for the missing rest of the control library: arguments of the event raised after appointments were moved.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after appointments were moved.</summary>
	public class AfterAppointmentsMovedEventArgs : EventArgs
	{
		private Appointment[] mAppointments;

		/// <summary>Creates the arguments.</summary>
		public AfterAppointmentsMovedEventArgs(Appointment[] appointments)
		{
			this.mAppointments = appointments;
		}

		/// <summary>The Appointments.</summary>
		public Appointment[] Appointments
		{
			get { return this.mAppointments; }
		}
	}
}
