// Stand-in for the missing rest of the control library: the handler of the single-month view's AfterPerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The handler of the single-month view's AfterPerformAction event.</summary>
	public delegate void AfterMonthViewSinglePerformActionEventHandler(object sender, AfterMonthViewSinglePerformActionEventArgs e);
}
