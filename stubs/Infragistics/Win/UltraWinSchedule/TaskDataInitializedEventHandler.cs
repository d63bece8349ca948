// Stand-in for the missing rest of the control library: handler of the schedule event that takes TaskDataInitializedEventArgs.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the schedule event that takes <see cref="TaskDataInitializedEventArgs"/>.</summary>
	public delegate void TaskDataInitializedEventHandler( object sender, TaskDataInitializedEventArgs e );
}
