// Stand-in for the missing rest of the control library: arguments of the event raised before an appointment is resized in the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before an appointment is resized in the day view.</summary>
	public class BeforeAppointmentResizedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment mAppointment;
		private DateTime mNewStartDateTime;
		private DateTime mNewEndDateTime;

		/// <summary>Creates the arguments.</summary>
		public BeforeAppointmentResizedEventArgs(Appointment appointment, DateTime newStartDateTime, DateTime newEndDateTime)
		{
			this.mAppointment = appointment;
			this.mNewStartDateTime = newStartDateTime;
			this.mNewEndDateTime = newEndDateTime;
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
		}

		/// <summary>The NewStartDateTime.</summary>
		public DateTime NewStartDateTime
		{
			get { return this.mNewStartDateTime; }
		}

		/// <summary>The NewEndDateTime.</summary>
		public DateTime NewEndDateTime
		{
			get { return this.mNewEndDateTime; }
		}
	}
}
