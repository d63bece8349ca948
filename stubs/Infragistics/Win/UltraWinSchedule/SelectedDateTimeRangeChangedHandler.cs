// Stand-in for the missing rest of the control library: handler of the timeline view event raised after its selected date and time range changed.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised after its selected date and time range changed.</summary>
	public delegate void SelectedDateTimeRangeChangedHandler( object sender, SelectedDateTimeRangeChangedEventArgs e );
}
