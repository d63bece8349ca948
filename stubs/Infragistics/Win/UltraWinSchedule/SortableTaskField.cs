// Stand-in for the missing rest of the control library: the SortableTaskField enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of SortableTaskField.</summary>
	public enum SortableTaskField
	{
		/// <summary>Constraint.</summary>
		Constraint,
		/// <summary>ConstraintDateTime.</summary>
		ConstraintDateTime,
		/// <summary>Deadline.</summary>
		Deadline,
		/// <summary>Duration.</summary>
		Duration,
		/// <summary>EndDateTime.</summary>
		EndDateTime,
		/// <summary>Milestone.</summary>
		Milestone,
		/// <summary>Name.</summary>
		Name,
		/// <summary>PercentComplete.</summary>
		PercentComplete,
		/// <summary>StartDateTime.</summary>
		StartDateTime,
	}
}
