// Stand-in for the missing rest of the control library: handler of the schedule event that takes AppointmentDataErrorEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="AppointmentDataErrorEventArgs"/>.</summary>
	public delegate void AppointmentDataErrorEventHandler( object sender, AppointmentDataErrorEventArgs e );
}
