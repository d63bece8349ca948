// Stand-in for the missing rest of the control library: arguments of the event raised when a visible day of the day view is initialized.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a visible day of the day view is initialized.</summary>
	public class VisibleDayEventArgs : EventArgs
	{
		private VisibleDay mVisibleDay;

		/// <summary>Creates the arguments.</summary>
		public VisibleDayEventArgs(VisibleDay visibleDay)
		{
			this.mVisibleDay = visibleDay;
		}

		/// <summary>The VisibleDay.</summary>
		public VisibleDay VisibleDay
		{
			get { return this.mVisibleDay; }
		}
	}
}
