// Stand-in for the missing rest of the control library: arguments of the event raised before the day view performs a key action.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the day view performs a key action.</summary>
	public class BeforeDayViewPerformActionEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraDayViewAction mAction;

		/// <summary>Creates the arguments.</summary>
		public BeforeDayViewPerformActionEventArgs(UltraDayViewAction action)
		{
			this.mAction = action;
		}

		/// <summary>The Action.</summary>
		public UltraDayViewAction Action
		{
			get { return this.mAction; }
		}
	}
}
