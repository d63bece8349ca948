// Stand-in for the missing rest of the control library: handler of the timeline notification raised while a column is resized.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised while a column is resized.</summary>
	public delegate void ColumnResizingHandler( object sender, ColumnResizingEventArgs e );
}
