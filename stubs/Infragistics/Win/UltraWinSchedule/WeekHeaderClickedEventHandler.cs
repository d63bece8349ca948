// Stand-in for the missing rest of the control library: handler of the event raised when a week header is clicked.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised when a week header is clicked.</summary>
	public delegate void WeekHeaderClickedEventHandler( object sender, WeekHeaderClickedEventArgs e );
}
