// Stand-in for the missing rest of the control library: one day of a month in the multi-month view.
namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>One day of a month in the multi-month view.</summary>
	public class DayUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public DayUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
