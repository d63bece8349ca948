// Stand-in for the missing rest of the control library: handler of the schedule event that takes DisplayAppointmentRecurrenceDialogEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="DisplayAppointmentRecurrenceDialogEventArgs"/>.</summary>
	public delegate void DisplayAppointmentRecurrenceDialogEventHandler( object sender, DisplayAppointmentRecurrenceDialogEventArgs e );
}
