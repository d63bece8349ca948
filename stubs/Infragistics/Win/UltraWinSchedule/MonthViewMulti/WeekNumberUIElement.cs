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

		/// <summary>A small gray centered number.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.TextHAlign = HAlign.Center;
			appearance.TextVAlign = VAlign.Middle;
			appearance.ForeColor = System.Drawing.SystemColors.GrayText;
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			if (view != null)
			{
				view.InitElementAppearance(ref appearance, ref requestedProps);
				if (view.Appearance.FontData.SizeInPoints > 4)
					appearance.FontData.SizeInPoints = view.Appearance.FontData.SizeInPoints - 2;
			}
		}
	}
}
