// Stand-in for the missing rest of the control library: arguments of the event raised before a schedule view scrolls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before a schedule view scrolls; cancelable.</summary>
	public class BeforeScrollEventArgs : CancelEventArgs
	{
		private readonly object control;
		private readonly ScrollEventType scrollType;

		/// <summary>Creates the arguments.</summary>
		public BeforeScrollEventArgs(object control, ScrollEventType scrollType)
		{
			this.control = control;
			this.scrollType = scrollType;
		}

		/// <summary>The control that scrolls.</summary>
		public object Control { get { return this.control; } }

		/// <summary>How it scrolls.</summary>
		public ScrollEventType ScrollType { get { return this.scrollType; } }
	}
}
