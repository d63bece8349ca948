// Stand-in for the missing rest of the control library: the RecurrencePatternOccurrenceOfDayInMonth enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of RecurrencePatternOccurrenceOfDayInMonth.</summary>
	public enum RecurrencePatternOccurrenceOfDayInMonth
	{
		/// <summary>First.</summary>
		First,
		/// <summary>Second.</summary>
		Second,
		/// <summary>Third.</summary>
		Third,
		/// <summary>Fourth.</summary>
		Fourth,
		/// <summary>Last.</summary>
		Last,
	}
}
