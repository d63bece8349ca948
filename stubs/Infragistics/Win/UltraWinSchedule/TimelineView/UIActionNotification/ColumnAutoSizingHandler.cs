// Stand-in for the missing rest of the control library: handler of the timeline notification raised before a column is auto-sized.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised before a column is auto-sized.</summary>
	public delegate void ColumnAutoSizingHandler( object sender, ColumnAutoSizingEventArgs e );
}
