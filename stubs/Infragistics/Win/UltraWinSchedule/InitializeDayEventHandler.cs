// Stand-in for the missing rest of the control library: handler of the schedule event that takes InitializeDayEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="InitializeDayEventArgs"/>.</summary>
	public delegate void InitializeDayEventHandler( object sender, InitializeDayEventArgs e );
}
