// Stand-in for the missing rest of the control library: the month grid shown in a calendar combo's drop-down.
namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>The month grid shown in a calendar combo's drop-down.</summary>
	public class UltraCalendarDropDownControl : UltraMonthViewMulti
	{
	}
}
