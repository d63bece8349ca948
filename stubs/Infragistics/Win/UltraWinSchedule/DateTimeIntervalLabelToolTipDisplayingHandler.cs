// Stand-in for the missing rest of the control library: handler of the timeline view event raised before an interval label tooltip shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before an interval label tooltip shows.</summary>
	public delegate void DateTimeIntervalLabelToolTipDisplayingHandler( object sender, DateTimeIntervalLabelToolTipDisplayingEventArgs e );
}
