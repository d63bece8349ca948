// Stand-in for the missing rest of the control library: handler of the timeline notification raised after a key action was performed.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised after a key action was performed.</summary>
	public delegate void KeyActionPerformedHandler( object sender, KeyActionPerformedEventArgs e );
}
