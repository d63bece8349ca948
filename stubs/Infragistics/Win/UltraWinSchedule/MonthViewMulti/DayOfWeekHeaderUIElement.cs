// Stand-in for the missing rest of the control library: the day-of-week header above a month's days in the multi-month view.
namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>The day-of-week header above a month's days in the multi-month view.</summary>
	public class DayOfWeekHeaderUIElement : TextUIElement
	{
		/// <summary>Creates the element.</summary>
		public DayOfWeekHeaderUIElement(UIElement parent) : base(parent, null)
		{
		}

		/// <summary>Creates the element with the day's name.</summary>
		public DayOfWeekHeaderUIElement(UIElement parent, string text) : base(parent, text)
		{
		}

		/// <summary>A centered name in the view's font.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.TextHAlign = HAlign.Center;
			appearance.TextVAlign = VAlign.Middle;
			appearance.ForeColor = System.Drawing.SystemColors.GrayText;
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			if (view != null)
				view.InitElementAppearance(ref appearance, ref requestedProps);
		}
	}
}
