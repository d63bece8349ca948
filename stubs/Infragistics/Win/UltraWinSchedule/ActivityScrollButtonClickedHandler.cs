// Stand-in for the missing rest of the control library: handler of the timeline view event raised when an activity scroll button is clicked.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised when an activity scroll button is clicked.</summary>
	public delegate void ActivityScrollButtonClickedHandler( object sender, ActivityScrollButtonClickedEventArgs e );
}
