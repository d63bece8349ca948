// Stand-in for the missing rest of the control library: handler of the timeline view event raised before its selected date and time range changes.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before its selected date and time range changes.</summary>
	public delegate void SelectedDateTimeRangeChangingHandler( object sender, SelectedDateTimeRangeChangingEventArgs e );
}
