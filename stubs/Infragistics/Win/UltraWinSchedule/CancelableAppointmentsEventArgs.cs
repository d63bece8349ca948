// Stand-in for the missing rest of the control library: arguments of a cancelable event about several appointments.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of a cancelable event about several appointments.</summary>
	public class CancelableAppointmentsEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment[] mAppointments;

		/// <summary>Creates the arguments.</summary>
		public CancelableAppointmentsEventArgs(Appointment[] appointments)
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
