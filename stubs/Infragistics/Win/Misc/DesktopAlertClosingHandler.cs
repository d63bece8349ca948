// Stand-in for the missing rest of the control library: handles the event before a desktop alert window closes.
namespace Infragistics.Win.Misc
{
	/// <summary>Handles the event before a desktop alert window closes.</summary>
	public delegate void DesktopAlertClosingHandler(object sender, DesktopAlertClosingEventArgs e);
}
