// Stand-in for the missing rest of the control library: handler of the event raised while the user resizes an appointment.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised while the user resizes an appointment.</summary>
	public delegate void AppointmentResizingHandler( object sender, AppointmentResizingEventArgs e );
}
