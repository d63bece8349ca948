// Stand-in for the missing rest of the control library: handler of the schedule event that takes HolidayEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="HolidayEventArgs"/>.</summary>
	public delegate void HolidayEventHandler( object sender, HolidayEventArgs e );
}
