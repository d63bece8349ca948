// Stand-in for the missing rest of the control library: the days of the week a recurrence falls on.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The days of the week a recurrence falls on (flags).</summary>
	[System.Flags]
	public enum RecurrencePatternDaysOfWeek
	{
		/// <summary>No day.</summary>
		None = 0,
		/// <summary>Sunday.</summary>
		Sunday = 1,
		/// <summary>Monday.</summary>
		Monday = 2,
		/// <summary>Tuesday.</summary>
		Tuesday = 4,
		/// <summary>Wednesday.</summary>
		Wednesday = 8,
		/// <summary>Thursday.</summary>
		Thursday = 16,
		/// <summary>Friday.</summary>
		Friday = 32,
		/// <summary>Saturday.</summary>
		Saturday = 64,
		/// <summary>Monday to Friday.</summary>
		Weekdays = Monday | Tuesday | Wednesday | Thursday | Friday,
		/// <summary>Same as Weekdays.</summary>
		WeekDays = Weekdays,
		/// <summary>Saturday and Sunday.</summary>
		WeekendDays = Saturday | Sunday,
		/// <summary>Every day.</summary>
		Days = Weekdays | WeekendDays,
		/// <summary>Same as Days.</summary>
		AllDays = Days,
		/// <summary>Same as Days.</summary>
		Everyday = Days,
	}
}
