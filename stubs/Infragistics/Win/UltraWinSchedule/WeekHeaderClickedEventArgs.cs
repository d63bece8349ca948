// Stand-in for the missing rest of the control library: arguments of the event raised when a week header is clicked.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a week header is clicked.</summary>
	public class WeekHeaderClickedEventArgs : System.EventArgs
	{
		private Week mWeek;

		/// <summary>Creates the arguments.</summary>
		public WeekHeaderClickedEventArgs( Week week )
		{
			this.mWeek = week;
		}

		/// <summary>The Week.</summary>
		/// <summary>True to select the week's days after the click (handlers may change it).</summary>
		public bool SelectWeek { get; set; }

		public Week Week
		{
			get { return this.mWeek; }
		}
	}
}
