// Stand-in for the missing rest of the control library: handler of the schedule event that takes TaskDataErrorEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="TaskDataErrorEventArgs"/>.</summary>
	public delegate void TaskDataErrorEventHandler( object sender, TaskDataErrorEventArgs e );
}
