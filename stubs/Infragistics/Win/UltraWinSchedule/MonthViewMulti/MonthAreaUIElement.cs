// Stand-in for the missing rest of the control library: the area of one month in the multi-month view (its header, day-of-week headers and days).
namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>The area of one month in the multi-month view (its header, day-of-week headers and days).</summary>
	public class MonthAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public MonthAreaUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
