// Stand-in for the missing rest of the control library: arguments of the event raised after a schedule view scrolled.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after a schedule view scrolled.</summary>
	public class AfterScrollEventArgs : EventArgs
	{
		private readonly object control;
		private readonly ScrollEventType scrollType;

		/// <summary>Creates the arguments.</summary>
		public AfterScrollEventArgs(object control, ScrollEventType scrollType)
		{
			this.control = control;
			this.scrollType = scrollType;
		}

		/// <summary>The control that scrolled.</summary>
		public object Control { get { return this.control; } }

		/// <summary>How it scrolled.</summary>
		public ScrollEventType ScrollType { get { return this.scrollType; } }
	}
}
