// Stand-in for the missing rest of the control library: handler of the change of the calendar info's tasks.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the change of the calendar info's tasks.</summary>
	internal delegate void TasksCollectionChangedHandler( object sender, TasksCollectionChangedEventArgs e );
}
