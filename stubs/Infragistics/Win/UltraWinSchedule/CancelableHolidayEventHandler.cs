// Stand-in for the missing rest of the control library: handler of the schedule event that takes CancelableHolidayEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="CancelableHolidayEventArgs"/>.</summary>
	public delegate void CancelableHolidayEventHandler( object sender, CancelableHolidayEventArgs e );
}
