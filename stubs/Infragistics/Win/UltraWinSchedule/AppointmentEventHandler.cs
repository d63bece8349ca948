// Stand-in for the missing rest of the control library: handler of the schedule event that takes AppointmentEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="AppointmentEventArgs"/>.</summary>
	public delegate void AppointmentEventHandler( object sender, AppointmentEventArgs e );
}
