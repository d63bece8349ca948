// Stand-in for the missing rest of the control library: arguments of the event raised before an appointment's tooltip shows.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before an appointment's tooltip shows.</summary>
	public class BeforeAppointmentToolTipDisplayedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Appointment mAppointment;
		private string mToolTipText;

		/// <summary>Creates the arguments.</summary>
		public BeforeAppointmentToolTipDisplayedEventArgs( Appointment appointment, string toolTipText )
		{
			this.mAppointment = appointment;
			this.mToolTipText = toolTipText;
		}

		/// <summary>The Appointment.</summary>
		public Appointment Appointment
		{
			get { return this.mAppointment; }
		}

		/// <summary>The ToolTipText.</summary>
		public string ToolTipText
		{
			get { return this.mToolTipText; }
			set { this.mToolTipText = value; }
		}
	}
}
