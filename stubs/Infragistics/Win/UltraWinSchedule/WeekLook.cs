// Stand-in for the missing rest of the control library: the look (appearances) of one week.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The look of a week.</summary>
	public class WeekLook : CalendarLookObject { }
}
