// Stand-in for the missing rest of the control library: the look (appearances) of one day.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The look of a day.</summary>
	public class DayLook : CalendarLookObject { }
}
