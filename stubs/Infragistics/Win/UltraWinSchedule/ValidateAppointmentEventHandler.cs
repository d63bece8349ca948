// Stand-in for the missing rest of the control library: handler of the schedule event that takes ValidateAppointmentEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="ValidateAppointmentEventArgs"/>.</summary>
	public delegate void ValidateAppointmentEventHandler( object sender, ValidateAppointmentEventArgs e );
}
