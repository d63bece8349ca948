// Stand-in for the missing rest of the control library: handler of the timeline view event raised before an activity scroll button tooltip shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before an activity scroll button tooltip shows.</summary>
	public delegate void ActivityScrollButtonToolTipDisplayingHandler( object sender, ActivityScrollButtonToolTipDisplayingEventArgs e );
}
