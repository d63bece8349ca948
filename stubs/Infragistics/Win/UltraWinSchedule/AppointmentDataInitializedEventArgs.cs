// Stand-in for the missing rest of the control library: arguments of the event raised when an appointment was made from a data source row.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when an appointment was made from a data source row.</summary>
	public class AppointmentDataInitializedEventArgs : System.EventArgs
	{
		private Appointment mAppointment;
		private object mListObject;

		/// <summary>Creates the arguments.</summary>
		public AppointmentDataInitializedEventArgs( Appointment appointment, object listObject )
		{
			this.mAppointment = appointment;
			this.mListObject = listObject;
		}

		/// <summary>Creates the arguments.</summary>
		public AppointmentDataInitializedEventArgs( Appointment appointment ) : this( appointment, null )
		{
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
			set { this.mAppointment = value; }
		}

		/// <summary>The ListObject.</summary>
		public object ListObject
		{
			get { return this.mListObject; }
			set { this.mListObject = value; }
		}
	}
}
