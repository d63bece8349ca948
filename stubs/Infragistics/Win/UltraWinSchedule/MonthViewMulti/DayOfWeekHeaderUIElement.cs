// Stand-in for the missing rest of the control library: the day-of-week header above a month's days in the multi-month view.
namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>The day-of-week header above a month's days in the multi-month view.</summary>
	public class DayOfWeekHeaderUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public DayOfWeekHeaderUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
