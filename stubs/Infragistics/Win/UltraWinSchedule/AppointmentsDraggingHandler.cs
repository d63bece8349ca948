// Stand-in for the missing rest of the control library: handler of the event raised while the user drags appointments.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised while the user drags appointments.</summary>
	public delegate void AppointmentsDraggingHandler( object sender, AppointmentsDraggingEventArgs e );
}
