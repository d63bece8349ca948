// Stand-in for the missing rest of the control library: handler of the event raised before an appointment leaves in-place editing.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before an appointment leaves in-place editing.</summary>
	public delegate void AppointmentExitingEditModeHandler( object sender, AppointmentExitingEditModeEventArgs e );
}
