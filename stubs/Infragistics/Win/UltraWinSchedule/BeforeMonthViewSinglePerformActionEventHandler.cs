// Stand-in for the missing rest of the control library: the handler of the single-month view's BeforePerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The handler of the single-month view's BeforePerformAction event.</summary>
	public delegate void BeforeMonthViewSinglePerformActionEventHandler(object sender, BeforeMonthViewSinglePerformActionEventArgs e);
}
