// Stand-in for the missing rest of the control library: handler of the event raised before a schedule view scrolls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handles the event raised before a schedule view scrolls.</summary>
	public delegate void BeforeScrollEventHandler(object sender, BeforeScrollEventArgs e);
}
