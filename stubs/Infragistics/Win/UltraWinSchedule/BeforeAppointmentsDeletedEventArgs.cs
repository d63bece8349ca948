// Stand-in for the missing rest of the control library: arguments of the event raised before selected appointments are deleted.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before selected appointments are deleted.</summary>
	public class BeforeAppointmentsDeletedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment[] mAppointments;
		private bool mDisplayPromptMsg;

		/// <summary>Creates the arguments.</summary>
		public BeforeAppointmentsDeletedEventArgs(Appointment[] appointments, bool displayPromptMsg)
		{
			this.mAppointments = appointments;
			this.mDisplayPromptMsg = displayPromptMsg;
		}

		/// <summary>The Appointments.</summary>
		public Appointment[] Appointments
		{
			get { return this.mAppointments; }
		}

		/// <summary>The DisplayPromptMsg.</summary>
		public bool DisplayPromptMsg
		{
			get { return this.mDisplayPromptMsg; }
			set { this.mDisplayPromptMsg = value; }
		}
	}
}
