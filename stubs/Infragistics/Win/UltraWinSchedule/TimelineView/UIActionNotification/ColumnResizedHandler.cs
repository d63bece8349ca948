// Stand-in for the missing rest of the control library: handler of the timeline notification raised after a column was resized.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised after a column was resized.</summary>
	public delegate void ColumnResizedHandler( object sender, ColumnResizedEventArgs e );
}
