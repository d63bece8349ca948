// Stand-in for the missing rest of the control library: the looks of the days of the week.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The looks of the days of the week.</summary>
	public class DayOfWeekLooks : CalendarLookObjects<DayOfWeekLook>
	{
		/// <summary>The look of a day of the week.</summary>
		public DayOfWeekLook this[DayOfWeekEnum day] { get { return this[(int)day]; } }
	}
}
