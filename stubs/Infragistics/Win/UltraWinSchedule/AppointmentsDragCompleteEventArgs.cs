// Stand-in for the missing rest of the control library: arguments of the event raised when an appointment drag has ended.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when an appointment drag has ended.</summary>
	public class AppointmentsDragCompleteEventArgs : System.EventArgs
	{
		private bool mCancelled;

		/// <summary>Creates the arguments.</summary>
		public AppointmentsDragCompleteEventArgs( bool cancelled )
		{
			this.mCancelled = cancelled;
		}

		/// <summary>The Cancelled.</summary>
		public bool Cancelled
		{
			get { return this.mCancelled; }
		}
	}
}
