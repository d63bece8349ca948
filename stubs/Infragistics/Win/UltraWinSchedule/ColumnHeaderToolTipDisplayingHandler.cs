// Stand-in for the missing rest of the control library: handler of the timeline view event raised before a column header tooltip shows.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before a column header tooltip shows.</summary>
	public delegate void ColumnHeaderToolTipDisplayingHandler( object sender, ColumnHeaderToolTipDisplayingEventArgs e );
}
