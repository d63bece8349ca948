// Stand-in for the missing rest of the control library: handler of the schedule event that takes TaskConstraintViolationEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="TaskConstraintViolationEventArgs"/>.</summary>
	public delegate void TaskConstraintViolationEventHandler( object sender, TaskConstraintViolationEventArgs e );
}
