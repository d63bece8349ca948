// Stand-in for the missing rest of the control library: how a monthly or yearly recurrence picks its day.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How a monthly or yearly recurrence picks its day: a fixed day of the month, or an occurrence of a day of the week.</summary>
	public enum RecurrencePatternType
	{
		/// <summary>A fixed day of the month (PatternDayOfMonth).</summary>
		Specific = 0,
		/// <summary>An occurrence of days of the week in the month (PatternOccurrenceOfDayInMonth, PatternDaysOfWeek).</summary>
		Calculated = 1,
		/// <summary>Same as Specific.</summary>
		DayOfMonth = Specific,
		/// <summary>Same as Calculated.</summary>
		DayOfWeek = Calculated,
		/// <summary>Same as Specific.</summary>
		Day = Specific,
		/// <summary>Same as Specific.</summary>
		Standard = Specific,
	}
}
