// Stand-in for the missing rest of the control library: handler of the event raised after an appointment left in-place editing.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised after an appointment left in-place editing.</summary>
	public delegate void AppointmentEditModeExitedHandler( object sender, AppointmentEditModeExitedEventArgs e );
}
