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

		/// <summary>Creates the element of the month (its context).</summary>
		public MonthAreaUIElement(UIElement parent, Month month) : base(parent)
		{
			this.PrimaryContext = month;
		}

		/// <summary>Takes the view's back color and font.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			if (view != null)
				view.InitElementAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Lays out the header, day-of-week headers, week numbers and days.</summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			Month month = this.PrimaryContext as Month;
			if (view != null && month != null)
				view.PositionMonth(this, month);
		}
	}
}
