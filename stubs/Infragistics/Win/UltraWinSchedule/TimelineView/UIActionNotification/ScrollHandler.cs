// Stand-in for the missing rest of the control library: handler of the timeline notification raised when the view scrolls.

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
	/// <summary>Handler of the timeline notification raised when the view scrolls.</summary>
	public delegate void ScrollHandler( object sender, ScrollEventArgs e );
}
