// Stand-in for the missing rest of the control library: the RecurrencePatternFrequency enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of RecurrencePatternFrequency.</summary>
	public enum RecurrencePatternFrequency
	{
		/// <summary>Daily.</summary>
		Daily,
		/// <summary>Weekly.</summary>
		Weekly,
		/// <summary>Monthly.</summary>
		Monthly,
		/// <summary>Yearly.</summary>
		Yearly,
	}
}
