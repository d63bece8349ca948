// Stand-in for the missing rest of the control library: the task fields that a data source binding marks as changed.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The task fields that a data source binding marks as changed.</summary>
	internal enum TaskBoundPropertyIds
	{
		/// <summary>All fields.</summary>
		All,
	}
}
