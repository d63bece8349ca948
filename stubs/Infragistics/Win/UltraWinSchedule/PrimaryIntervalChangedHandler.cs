// Stand-in for the missing rest of the control library: handler of the timeline view event raised after the primary interval changed.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised after the primary interval changed.</summary>
	public delegate void PrimaryIntervalChangedHandler( object sender, PrimaryIntervalChangedEventArgs e );
}
