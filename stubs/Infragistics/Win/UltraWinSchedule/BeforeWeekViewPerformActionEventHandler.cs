// Stand-in for the missing rest of the control library: handler of the week view's BeforePerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handles the event raised before the week view performs an action.</summary>
	public delegate void BeforeWeekViewPerformActionEventHandler(object sender, BeforeWeekViewPerformActionEventArgs e);
}
