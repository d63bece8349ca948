// Stand-in for the missing rest of the control library: the look (appearances) of one month and its days.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The look of a month, with the looks of its days.</summary>
	public class MonthLook : CalendarLookObject
	{
		private DayLooks days = new DayLooks();

		/// <summary>The looks of the month's days.</summary>
		public DayLooks DaysOfMonth { get { return this.days; } }
	}
}
