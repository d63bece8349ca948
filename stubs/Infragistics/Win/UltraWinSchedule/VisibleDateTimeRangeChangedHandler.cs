// Stand-in for the missing rest of the control library: handler of the timeline view event raised after the visible date and time range changed.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised after the visible date and time range changed.</summary>
	public delegate void VisibleDateTimeRangeChangedHandler( object sender, VisibleDateTimeRangeChangedEventArgs e );
}
