// Stand-in for the missing rest of the control library: arguments of the event raised when the more-activities indicator of a day is clicked.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when the more-activities indicator of a day is clicked.</summary>
	public class MoreActivityIndicatorClickedEventArgs : System.EventArgs
	{
		private Day mDay;

		/// <summary>Creates the arguments.</summary>
		public MoreActivityIndicatorClickedEventArgs( Day day )
		{
			this.mDay = day;
		}

		/// <summary>The Day.</summary>
		public Day Day
		{
			get { return this.mDay; }
		}
	}
}
