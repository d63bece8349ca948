// Stand-in for the missing rest of the control library: handles a closed desktop alert window.
namespace Infragistics.Win.Misc
{
	/// <summary>Handles a closed desktop alert window.</summary>
	public delegate void DesktopAlertClosedHandler(object sender, DesktopAlertClosedEventArgs e);
}
