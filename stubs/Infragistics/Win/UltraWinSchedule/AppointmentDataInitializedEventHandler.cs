// Stand-in for the missing rest of the control library: handler of the schedule event that takes AppointmentDataInitializedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="AppointmentDataInitializedEventArgs"/>.</summary>
	public delegate void AppointmentDataInitializedEventHandler( object sender, AppointmentDataInitializedEventArgs e );
}
