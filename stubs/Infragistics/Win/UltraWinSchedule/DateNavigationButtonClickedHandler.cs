// Stand-in for the missing rest of the control library: handler of the timeline view event raised when a date navigation button is clicked.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised when a date navigation button is clicked.</summary>
	public delegate void DateNavigationButtonClickedHandler( object sender, DateNavigationButtonClickedEventArgs e );
}
