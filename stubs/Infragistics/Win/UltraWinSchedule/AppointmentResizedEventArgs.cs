// Stand-in for the missing rest of the control library: arguments of the event raised after the user resized an appointment.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after the user resized an appointment.</summary>
	public class AppointmentResizedEventArgs : System.EventArgs
	{
		private Appointment mAppointment;
		private AppointmentResizeType mResizeType;

		/// <summary>Creates the arguments.</summary>
		public AppointmentResizedEventArgs( Appointment appointment, AppointmentResizeType resizeType )
		{
			this.mAppointment = appointment;
			this.mResizeType = resizeType;
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
		}

		/// <summary>The ResizeType.</summary>
		/// <summary>Set by handlers to put the appointment into in-place edit mode after the resize.</summary>
		public bool EnterEditMode { get; set; }

		public AppointmentResizeType ResizeType
		{
			get { return this.mResizeType; }
		}
	}
}
