// Stand-in for the missing rest of the control library: arguments of the event raised after the user edited an appointment in place.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after the user edited an appointment in place.</summary>
	public class AfterAppointmentEditEventArgs : System.EventArgs
	{
		private Appointment mAppointment;

		/// <summary>Creates the arguments.</summary>
		public AfterAppointmentEditEventArgs( Appointment appointment )
		{
			this.mAppointment = appointment;
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
		}

		private object mOldValue;

		/// <summary>Creates the arguments with the value the appointment's subject had before the edit.</summary>
		public AfterAppointmentEditEventArgs( Appointment appointment, object oldValue ) : this( appointment )
		{
			this.mOldValue = oldValue;
		}

		/// <summary>The value (subject) before the edit.</summary>
		public object OldValue
		{
			get { return this.mOldValue; }
		}
	}
}
