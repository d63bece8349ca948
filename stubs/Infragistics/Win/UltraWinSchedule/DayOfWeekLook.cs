// Stand-in for the missing rest of the control library: the look (appearances) of one day of the week.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The look of a day of the week.</summary>
	public class DayOfWeekLook : CalendarLookObject { }
}
