// Stand-in for the missing rest of the control library: handler of the schedule event that takes ValidateAppointmentRecurrenceEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="ValidateAppointmentRecurrenceEventArgs"/>.</summary>
	public delegate void ValidateAppointmentRecurrenceEventHandler( object sender, ValidateAppointmentRecurrenceEventArgs e );
}
