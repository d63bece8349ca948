// Stand-in for the missing rest of the control library: handler of the event raised when the user dropped dragged appointments.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised when the user dropped dragged appointments.</summary>
	public delegate void AppointmentsDragDropHandler( object sender, AppointmentsDragDropEventArgs e );
}
