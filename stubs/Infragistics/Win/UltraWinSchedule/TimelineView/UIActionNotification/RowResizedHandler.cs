// Stand-in for the missing rest of the control library: handler of the timeline notification raised after owner rows were resized.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised after owner rows were resized.</summary>
	public delegate void RowResizedHandler( object sender, RowResizedEventArgs e );
}
