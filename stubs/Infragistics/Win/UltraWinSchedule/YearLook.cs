// Stand-in for the missing rest of the control library: the look (appearances) of one year, its months and weeks.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The look of a year, with the looks of its months and weeks.</summary>
	public class YearLook : CalendarLookObject
	{
		private MonthLooks months = new MonthLooks();
		private CalendarLookObjects<WeekLook> weeks = new CalendarLookObjects<WeekLook>();
		private Appearance monthAppearance, monthHeaderAppearance;

		/// <summary>Creates the look of a year.</summary>
		public YearLook(UltraCalendarLook calendarLook, int year)
		{
			this.Year = year;
		}

		/// <summary>The year.</summary>
		public int Year { get; private set; }

		/// <summary>The appearance of the year's months.</summary>
		public Appearance MonthAppearance { get { return this.monthAppearance ?? (this.monthAppearance = new Appearance()); } }

		/// <summary>Whether the month appearance was created.</summary>
		public bool HasMonthAppearance { get { return this.monthAppearance != null; } }

		/// <summary>The appearance of the year's month headers.</summary>
		public Appearance MonthHeaderAppearance { get { return this.monthHeaderAppearance ?? (this.monthHeaderAppearance = new Appearance()); } }

		/// <summary>Whether the month header appearance was created.</summary>
		public bool HasMonthHeaderAppearance { get { return this.monthHeaderAppearance != null; } }

		/// <summary>The looks of the year's months.</summary>
		public MonthLooks MonthsOfYear { get { return this.months; } }

		/// <summary>The looks of the year's weeks.</summary>
		public CalendarLookObjects<WeekLook> WeeksOfYear { get { return this.weeks; } }
	}
}
