// Stand-in for the missing rest of the control library: handler of the schedule event that takes BeforeSelectedHolidaysEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="BeforeSelectedHolidaysEventArgs"/>.</summary>
	public delegate void BeforeSelectedHolidaysEventHandler( object sender, BeforeSelectedHolidaysEventArgs e );
}
