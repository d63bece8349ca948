// Stand-in for the missing rest of the control library: handler of the event raised before the user edits an appointment in place.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before the user edits an appointment in place.</summary>
	public delegate void BeforeAppointmentEditEventHandler( object sender, BeforeAppointmentEditEventArgs e );
}
