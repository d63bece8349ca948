// Stand-in for the missing rest of the control library: the week number shown beside a week of the multi-month view.
namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>The week number shown beside a week of the multi-month view.</summary>
	public class WeekNumberUIElement : TextUIElement
	{
		/// <summary>Creates the week number element.</summary>
		public WeekNumberUIElement(UIElement parent, string text) : base(parent, text)
		{
		}
	}
}
