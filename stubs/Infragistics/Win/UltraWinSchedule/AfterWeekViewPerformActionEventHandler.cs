// Stand-in for the missing rest of the control library: handler of the week view's AfterPerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handles the event raised after the week view performs an action.</summary>
	public delegate void AfterWeekViewPerformActionEventHandler(object sender, AfterWeekViewPerformActionEventArgs e);
}
