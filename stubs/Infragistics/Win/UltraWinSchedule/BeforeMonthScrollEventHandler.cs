// Stand-in for the missing rest of the control library: handler of the event raised before a month view scrolls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before a month view scrolls.</summary>
	public delegate void BeforeMonthScrollEventHandler( object sender, BeforeMonthScrollEventArgs e );
}
