// Stand-in for the missing rest of the control library: arguments of the event raised when a data source row can't be made into an appointment.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a data source row can't be made into an appointment.</summary>
	public class AppointmentDataErrorEventArgs : System.EventArgs
	{
		private Appointment mAppointment;
		private string mErrorText;

		/// <summary>Creates the arguments.</summary>
		public AppointmentDataErrorEventArgs( Appointment appointment, string errorText )
		{
			this.mAppointment = appointment;
			this.mErrorText = errorText;
		}

		/// <summary>Creates the arguments.</summary>
		public AppointmentDataErrorEventArgs( Appointment appointment ) : this( appointment, null )
		{
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
			set { this.mAppointment = value; }
		}

		/// <summary>The ErrorText.</summary>
		public string ErrorText
		{
			get { return this.mErrorText; }
			set { this.mErrorText = value; }
		}
	}
}
