// Stand-in for the missing rest of the control library: handler of the timeline notification raised before a key action is performed.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised before a key action is performed.</summary>
	public delegate void KeyActionPerformingHandler( object sender, KeyActionPerformingEventArgs e );
}
