// Stand-in for the missing rest of the control library: handler of the schedule event that takes InitializeWeekEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="InitializeWeekEventArgs"/>.</summary>
	public delegate void InitializeWeekEventHandler( object sender, InitializeWeekEventArgs e );
}
