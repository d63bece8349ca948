// Stand-in for the missing rest of the control library: the header of one month in the multi-month view, showing the month's name.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>The header of one month in the multi-month view, showing the month's name.</summary>
	public class MonthHeaderAreaUIElement : TextUIElement
	{
		/// <summary>Creates the element.</summary>
		public MonthHeaderAreaUIElement(UIElement parent) : base(parent, null)
		{
		}

		/// <summary>Creates the element with the month's name.</summary>
		public MonthHeaderAreaUIElement(UIElement parent, string text) : base(parent, text)
		{
		}

		/// <summary>A bold centered name on a light band, in the view's font.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			appearance.BackColor = SystemColors.ControlLight;
			appearance.TextHAlign = HAlign.Center;
			appearance.TextVAlign = VAlign.Middle;
			appearance.FontData.Bold = DefaultableBoolean.True;
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			if (view != null)
				view.InitElementAppearance(ref appearance, ref requestedProps);
		}
	}
}
