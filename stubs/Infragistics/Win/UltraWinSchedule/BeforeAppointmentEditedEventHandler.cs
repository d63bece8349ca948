// Stand-in for the missing rest of the control library: handler of the event raised before an edited appointment is saved.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before an edited appointment is saved.</summary>
	public delegate void BeforeAppointmentEditedEventHandler( object sender, CancelableAppointmentEventArgs e );
}
