// Stand-in for the missing rest of the control library: handler of the schedule event that takes CancelableAppointmentEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="CancelableAppointmentEventArgs"/>.</summary>
	public delegate void CancelableAppointmentEventHandler( object sender, CancelableAppointmentEventArgs e );
}
