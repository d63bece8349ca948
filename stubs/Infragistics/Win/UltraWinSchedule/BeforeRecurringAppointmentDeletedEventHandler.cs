// Stand-in for the missing rest of the control library: handler of the schedule event that takes BeforeRecurringAppointmentDeletedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="BeforeRecurringAppointmentDeletedEventArgs"/>.</summary>
	public delegate void BeforeRecurringAppointmentDeletedEventHandler( object sender, BeforeRecurringAppointmentDeletedEventArgs e );
}
