// Stand-in for the missing rest of the control library: event data before a desktop alert window closes.
using System.ComponentModel;

namespace Infragistics.Win.Misc
{
	/// <summary>Event data before a desktop alert window closes; Cancel keeps it open.</summary>
	public class DesktopAlertClosingEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public DesktopAlertClosingEventArgs(UltraDesktopAlertWindowInfo windowInfo, DesktopAlertCloseReason closeReason)
		{
			this.WindowInfo = windowInfo;
			this.CloseReason = closeReason;
		}

		/// <summary>Gets the window's info.</summary>
		public UltraDesktopAlertWindowInfo WindowInfo { get; private set; }

		/// <summary>Gets why the window closes.</summary>
		public DesktopAlertCloseReason CloseReason { get; private set; }
	}
}
