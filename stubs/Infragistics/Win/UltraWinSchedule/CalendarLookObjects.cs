// Stand-in for the missing rest of the control library: a collection of calendar look objects keyed by number (day, week, month), made on first use.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A collection of calendar look objects keyed by number, each made on first use.</summary>
	public class CalendarLookObjects<T> where T : CalendarLookObject, new()
	{
		private Dictionary<int, T> items = new Dictionary<int, T>();

		/// <summary>Whether the object with this number was made.</summary>
		public bool Exists(int key) { return this.items.ContainsKey(key); }

		/// <summary>The object with this number, made if absent.</summary>
		public T this[int key] { get { return this.GetLook(key, true); } }

		/// <summary>The object with this number; made if absent and <paramref name="create"/>, else null.</summary>
		public T GetLook(int key, bool create)
		{
			T item;
			if (!this.items.TryGetValue(key, out item) && create)
				this.items[key] = item = new T();
			return item;
		}

		/// <summary>The number of objects made.</summary>
		public int Count { get { return this.items.Count; } }
	}

	/// <summary>The looks of the days of a month (or year), by day number.</summary>
	public class DayLooks : CalendarLookObjects<DayLook>
	{
		/// <summary>The look of a day; made if absent and <paramref name="create"/>.</summary>
		public DayLook GetDayLook(int day, bool create) { return this.GetLook(day, create); }

		/// <summary>Whether the look of a month's day was made (day of year collection).</summary>
		public bool Exists(int month, int day) { return this.Exists(month * 32 + day); }

		/// <summary>The look of a month's day (day of year collection).</summary>
		public DayLook this[int month, int day] { get { return this[month * 32 + day]; } }
	}

	/// <summary>The looks of the months of a year.</summary>
	public class MonthLooks : CalendarLookObjects<MonthLook>
	{
		/// <summary>The look of a month.</summary>
		public MonthLook this[YearMonthEnum month] { get { return this[(int)month]; } }
	}

	/// <summary>The looks of the days of the week.</summary>
	public class DayOfWeekLooks : CalendarLookObjects<DayOfWeekLook>
	{
		/// <summary>The look of a day of the week.</summary>
		public DayOfWeekLook this[DayOfWeekEnum day] { get { return this[(int)day]; } }
	}

	/// <summary>The look of a day.</summary>
	public class DayLook : CalendarLookObject { }

	/// <summary>The look of a day of the week.</summary>
	public class DayOfWeekLook : CalendarLookObject { }

	/// <summary>The look of a week.</summary>
	public class WeekLook : CalendarLookObject { }

	/// <summary>The look of a month, with the looks of its days.</summary>
	public class MonthLook : CalendarLookObject
	{
		private DayLooks days = new DayLooks();

		/// <summary>The looks of the month's days.</summary>
		public DayLooks DaysOfMonth { get { return this.days; } }
	}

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
