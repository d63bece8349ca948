// Stand-in for the missing rest of the control library: the TaskConstraint enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TaskConstraint.</summary>
	public enum TaskConstraint
	{
		/// <summary>AsSoonAsPossible.</summary>
		AsSoonAsPossible,
		/// <summary>AsLateAsPossible.</summary>
		AsLateAsPossible,
		/// <summary>StartNoEarlierThan.</summary>
		StartNoEarlierThan,
		/// <summary>StartNoLaterThan.</summary>
		StartNoLaterThan,
		/// <summary>FinishNoEarlierThan.</summary>
		FinishNoEarlierThan,
		/// <summary>FinishNoLaterThan.</summary>
		FinishNoLaterThan,
		/// <summary>MustStartOn.</summary>
		MustStartOn,
		/// <summary>MustFinishOn.</summary>
		MustFinishOn,
	}
}
