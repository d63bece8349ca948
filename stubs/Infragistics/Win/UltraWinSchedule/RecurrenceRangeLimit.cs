// Stand-in for the missing rest of the control library: how the range of a recurrence ends.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the range of a recurrence ends.</summary>
	public enum RecurrenceRangeLimit
	{
		/// <summary>The recurrence never ends.</summary>
		NoLimit = 0,
		/// <summary>The recurrence ends after RangeMaxOccurrences occurrences.</summary>
		LimitByNumberOfOccurrences = 1,
		/// <summary>The recurrence ends on RangeEndDate.</summary>
		LimitByDate = 2,
		/// <summary>Same as NoLimit.</summary>
		Forever = NoLimit,
		/// <summary>Same as NoLimit.</summary>
		NoEndDate = NoLimit,
		/// <summary>Same as LimitByNumberOfOccurrences.</summary>
		MaxOccurrences = LimitByNumberOfOccurrences,
		/// <summary>Same as LimitByDate.</summary>
		EndDate = LimitByDate,
	}
}
