// Stand-in for the missing rest of the control library: arguments of the event raised when a day-of-week header is clicked.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a day-of-week header is clicked.</summary>
	public class DayOfWeekHeaderClickedEventArgs : System.EventArgs
	{
		private object mView;
		private DayOfWeek mDayOfWeek;

		/// <summary>Creates the arguments.</summary>
		public DayOfWeekHeaderClickedEventArgs( object view, DayOfWeek dayOfWeek )
		{
			this.mView = view;
			this.mDayOfWeek = dayOfWeek;
		}

		/// <summary>The View.</summary>
		public object View
		{
			get { return this.mView; }
		}

		/// <summary>The DayOfWeek.</summary>
		public DayOfWeek DayOfWeek
		{
			get { return this.mDayOfWeek; }
		}
	}
}
