// Stand-in for the missing rest of the control library: handler of the timeline notification raised after a column was auto-sized.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised after a column was auto-sized.</summary>
	public delegate void ColumnAutoSizedHandler( object sender, ColumnAutoSizedEventArgs e );
}
