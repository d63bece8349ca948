// Stand-in for the missing rest of the control library: handler of the event raised before the appointment dialog is shown.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before the appointment dialog is shown.</summary>
	public delegate void DisplayAppointmentDialogEventHandler( object sender, DisplayAppointmentDialogEventArgs e );
}
