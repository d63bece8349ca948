// Stand-in for the missing rest of the control library: handler of the timeline view event raised while a column header is set up.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the timeline view event raised while a column header is set up.</summary>
	public delegate void ColumnHeaderInitializingHandler( object sender, ColumnHeaderInitializingEventArgs e );
}
