// Stand-in for the missing rest of the control library: handler of the event raised after the user edited an appointment in place.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised after the user edited an appointment in place.</summary>
	public delegate void AfterAppointmentEditEventHandler( object sender, AfterAppointmentEditEventArgs e );
}
