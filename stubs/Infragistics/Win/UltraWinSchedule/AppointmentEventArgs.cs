// Stand-in for the missing rest of the control library: arguments of an appointment event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of an appointment event.</summary>
	public class AppointmentEventArgs : System.EventArgs
	{
		private Appointment mAppointment;

		/// <summary>Creates the arguments.</summary>
		public AppointmentEventArgs( Appointment appointment )
		{
			this.mAppointment = appointment;
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
			set { this.mAppointment = value; }
		}
	}
}
