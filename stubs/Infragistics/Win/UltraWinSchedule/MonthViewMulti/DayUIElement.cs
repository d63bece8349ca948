// Stand-in for the missing rest of the control library: one day of a month in the multi-month view.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// One day of a month in the multi-month view (its context is the day): its number, bold when it has
	/// appointments, highlighted when selected, framed when today; a click selects it.
	/// </summary>
	public class DayUIElement : TextUIElement
	{
		private bool trailing;

		/// <summary>Creates the element.</summary>
		public DayUIElement(UIElement parent) : base(parent, null)
		{
		}

		/// <summary>Creates the element of a day (trailing: a day of the neighbouring month).</summary>
		public DayUIElement(UIElement parent, Day day, bool trailing) : base(parent, day.Date.Day.ToString())
		{
			this.PrimaryContext = day;
			this.trailing = trailing;
		}

		/// <summary>The day shown.</summary>
		public Day Day { get { return this.PrimaryContext as Day; } }

		/// <summary>Today is framed.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return this.Day != null && this.Day.Date == System.DateTime.Today ? UIElementBorderStyle.Solid : UIElementBorderStyle.None; }
		}

		/// <summary>Selected days are highlighted, trailing days gray, days with appointments bold.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			Day day = this.Day;
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			appearance.TextHAlign = HAlign.Center;
			appearance.TextVAlign = VAlign.Middle;
			if (day != null && day.Selected)
			{
				appearance.BackColor = SystemColors.Highlight;
				appearance.ForeColor = SystemColors.HighlightText;
			}
			else if (this.trailing)
				appearance.ForeColor = SystemColors.GrayText;
			if (day != null && day.Date == System.DateTime.Today)
				appearance.BorderColor = Color.Red;
			if (day != null && view != null && view.IsBold(day.Date))
				appearance.FontData.Bold = DefaultableBoolean.True;
			if (view != null)
				view.InitElementAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>A left click selects the day.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			UltraMonthViewMulti view = this.Control as UltraMonthViewMulti;
			if (e.Button != MouseButtons.Left || view == null || this.Day == null)
				return false;
			view.SelectDay(this.Day);
			return true;
		}
	}
}
