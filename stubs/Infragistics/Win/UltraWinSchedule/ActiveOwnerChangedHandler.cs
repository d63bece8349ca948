// Stand-in for the missing rest of the control library: handler of the timeline view event raised after the active owner changed.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised after the active owner changed.</summary>
	public delegate void ActiveOwnerChangedHandler( object sender, ActiveOwnerChangedEventArgs e );
}
