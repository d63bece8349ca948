// Stand-in for the missing rest of the control library: handler of the event raised before the selected appointments are deleted.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised before the selected appointments are deleted.</summary>
	public delegate void SelectedAppointmentsDeletingHandler( object sender, SelectedAppointmentsDeletingEventArgs e );
}
