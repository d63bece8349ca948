// Stand-in for the missing rest of the control library: the TaskPropertyIds enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TaskPropertyIds.</summary>
	public enum TaskPropertyIds
	{
		/// <summary>Constraint.</summary>
		Constraint,
		/// <summary>Dependencies.</summary>
		Dependencies,
		/// <summary>DependencyType.</summary>
		DependencyType,
		/// <summary>Expanded.</summary>
		Expanded,
		/// <summary>Resources.</summary>
		Resources,
		/// <summary>SortedFields.</summary>
		SortedFields,
		/// <summary>Tasks.</summary>
		Tasks,
		/// <summary>Name.</summary>
		Name,
		/// <summary>StartDateTime.</summary>
		StartDateTime,
		/// <summary>Duration.</summary>
		Duration,
	}
}
