// Stand-in for the missing rest of the control library: the looks of the days of a month or year, by day number.
namespace Infragistics.Win.UltraWinSchedule
{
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
}
