// Stand-in for the missing rest of the control library: handler of the timeline view event raised before an owner header tooltip shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before an owner header tooltip shows.</summary>
	public delegate void OwnerHeaderToolTipDisplayingHandler( object sender, OwnerHeaderToolTipDisplayingEventArgs e );
}
