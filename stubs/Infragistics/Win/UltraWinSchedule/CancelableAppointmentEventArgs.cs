// Stand-in for the missing rest of the control library: arguments of a cancelable appointment event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of a cancelable appointment event.</summary>
	public class CancelableAppointmentEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment mAppointment;

		/// <summary>Creates the arguments.</summary>
		public CancelableAppointmentEventArgs( Appointment appointment )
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
