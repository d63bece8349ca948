// Stand-in for the missing rest of the control library: handler of the event raised after the selected appointments were deleted.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the event raised after the selected appointments were deleted.</summary>
	public delegate void SelectedAppointmentsDeletedHandler( object sender, SelectedAppointmentsDeletedEventArgs e );
}
