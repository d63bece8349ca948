// Stand-in for the missing rest of the control library: the TaskDependencyType enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TaskDependencyType.</summary>
	public enum TaskDependencyType
	{
		/// <summary>FinishToStart.</summary>
		FinishToStart,
		/// <summary>StartToStart.</summary>
		StartToStart,
		/// <summary>FinishToFinish.</summary>
		FinishToFinish,
		/// <summary>StartToFinish.</summary>
		StartToFinish,
		/// <summary>Same as FinishToStart.</summary>
		FinishStart = FinishToStart,
	}
}
