// Stand-in for the missing rest of the control library: the header of one month in the multi-month view, showing the month's name.
namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>The header of one month in the multi-month view, showing the month's name.</summary>
	public class MonthHeaderAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public MonthHeaderAreaUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
