// Stand-in for the missing rest of the control library: the TaskConstraintViolationReason enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TaskConstraintViolationReason.</summary>
	public enum TaskConstraintViolationReason
	{
		/// <summary>None.</summary>
		None,
		/// <summary>DependencyConflict.</summary>
		DependencyConflict,
	}
}
