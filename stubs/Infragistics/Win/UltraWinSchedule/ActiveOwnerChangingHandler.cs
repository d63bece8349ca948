// Stand-in for the missing rest of the control library: handler of the timeline view event raised before the active owner changes.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised before the active owner changes.</summary>
	public delegate void ActiveOwnerChangingHandler( object sender, ActiveOwnerChangingEventArgs e );
}
