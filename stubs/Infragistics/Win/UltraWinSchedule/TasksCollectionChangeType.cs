// Stand-in for the missing rest of the control library: the TasksCollectionChangeType enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TasksCollectionChangeType.</summary>
	public enum TasksCollectionChangeType
	{
		/// <summary>Add.</summary>
		Add,
		/// <summary>AddTask.</summary>
		AddTask,
		/// <summary>Clear.</summary>
		Clear,
		/// <summary>CollapseAll.</summary>
		CollapseAll,
		/// <summary>ExpandAll.</summary>
		ExpandAll,
		/// <summary>Remove.</summary>
		Remove,
		/// <summary>RemoveTask.</summary>
		RemoveTask,
		/// <summary>SortCriteriaChanged.</summary>
		SortCriteriaChanged,
	}
}
