// Stand-in for the missing rest of the control library: handler of the timeline notification raised while owner rows are resized.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised while owner rows are resized.</summary>
	public delegate void RowResizingHandler( object sender, RowResizingEventArgs e );
}
