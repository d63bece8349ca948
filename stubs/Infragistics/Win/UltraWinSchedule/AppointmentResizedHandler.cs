// Stand-in for the missing rest of the control library: handler of the event raised after the user resized an appointment.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised after the user resized an appointment.</summary>
	public delegate void AppointmentResizedHandler( object sender, AppointmentResizedEventArgs e );
}
