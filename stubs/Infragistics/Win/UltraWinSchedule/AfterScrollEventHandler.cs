// Stand-in for the missing rest of the control library: handler of the event raised after a schedule view scrolled.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handles the event raised after a schedule view scrolled.</summary>
	public delegate void AfterScrollEventHandler(object sender, AfterScrollEventArgs e);
}
