// Stand-in for the missing rest of the control library: arguments of the event raised before the user edits an appointment in place.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the user edits an appointment in place.</summary>
	public class BeforeAppointmentEditEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment mAppointment;

		/// <summary>Creates the arguments.</summary>
		public BeforeAppointmentEditEventArgs( Appointment appointment )
		{
			this.mAppointment = appointment;
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
		}

		/// <summary>The appointments about to be edited (the one appointment).</summary>
		public ReadOnlyAppointmentsCollection Appointments
		{
			get { return ReadOnlyAppointmentsCollection.FromList( new Appointment[] { this.mAppointment } ); }
		}
	}
}
