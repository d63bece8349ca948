// Stand-in for the missing rest of the control library: arguments of the event that validates an appointment edited in the appointment dialog.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event that validates an appointment edited in the appointment dialog.</summary>
	public class ValidateAppointmentEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment mAppointment;

		/// <summary>Creates the arguments.</summary>
		public ValidateAppointmentEventArgs( Appointment appointment )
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
