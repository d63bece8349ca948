// Stand-in for the missing rest of the control library: the events of the desktop alert component.
namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>The events of the desktop alert component.</summary>
	public enum DesktopAlertEventIds
	{
		/// <summary>Before a window closes.</summary>
		DesktopAlertClosing,
		/// <summary>After a window has closed.</summary>
		DesktopAlertClosed,
	}
}
