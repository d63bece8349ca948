// Stand-in for the missing rest of the control library: handler of the timeline view event raised before a holiday tooltip shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before a holiday tooltip shows.</summary>
	public delegate void HolidayToolTipDisplayingHandler( object sender, HolidayToolTipDisplayingEventArgs e );
}
