// Stand-in for the missing rest of the control library: handler of the event raised after an edited appointment was saved.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised after an edited appointment was saved.</summary>
	public delegate void AfterAppointmentEditedEventHandler( object sender, AppointmentEventArgs e );
}
