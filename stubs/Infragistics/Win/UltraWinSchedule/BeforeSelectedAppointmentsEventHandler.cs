// Stand-in for the missing rest of the control library: handler of the schedule event that takes BeforeSelectedAppointmentsEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="BeforeSelectedAppointmentsEventArgs"/>.</summary>
	public delegate void BeforeSelectedAppointmentsEventHandler( object sender, BeforeSelectedAppointmentsEventArgs e );
}
