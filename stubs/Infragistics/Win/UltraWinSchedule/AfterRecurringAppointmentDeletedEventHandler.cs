// Stand-in for the missing rest of the control library: handler of the schedule event that takes AfterRecurringAppointmentDeletedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="AfterRecurringAppointmentDeletedEventArgs"/>.</summary>
	public delegate void AfterRecurringAppointmentDeletedEventHandler( object sender, AfterRecurringAppointmentDeletedEventArgs e );
}
