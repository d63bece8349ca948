// Stand-in for the missing rest of the control library: the looks of the months of a year.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The looks of the months of a year.</summary>
	public class MonthLooks : CalendarLookObjects<MonthLook>
	{
		/// <summary>The look of a month.</summary>
		public MonthLook this[YearMonthEnum month] { get { return this[(int)month]; } }
	}
}
