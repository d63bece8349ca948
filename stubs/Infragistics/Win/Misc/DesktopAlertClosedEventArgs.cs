// Stand-in for the missing rest of the control library: event data of a closed desktop alert window.
using System;

namespace Infragistics.Win.Misc
{
	/// <summary>Event data of a closed desktop alert window.</summary>
	public class DesktopAlertClosedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public DesktopAlertClosedEventArgs(UltraDesktopAlertWindowInfo windowInfo) { this.WindowInfo = windowInfo; }

		/// <summary>Gets the closed window's info.</summary>
		public UltraDesktopAlertWindowInfo WindowInfo { get; private set; }
	}
}
