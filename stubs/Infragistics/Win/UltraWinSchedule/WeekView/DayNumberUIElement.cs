// Stand-in for the missing rest of the control library: the header of a day cell of the week view (the date text).
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>The header of a day cell of the week view: its date text, right-aligned on the day header colours.</summary>
	public class DayNumberUIElement : UIElement
	{
		private string text;

		/// <summary>Creates the header with its text.</summary>
		public DayNumberUIElement(UIElement parent, string text) : base(parent)
		{
			this.text = text ?? string.Empty;
		}

		/// <summary>Sets the text of a reused header.</summary>
		internal void ReInitializeElement(string text)
		{
			this.text = text ?? string.Empty;
		}

		/// <summary>The date text.</summary>
		public string Text { get { return this.text; } }

		/// <summary>The day header colours of the day.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
			object date = this.Parent != null ? this.Parent.GetContext(typeof(DateTime)) : null;
			if (control != null && date is DateTime)
				control.ResolveDayHeaderAppearance((DateTime)date, ref appearance, ref requestedProps, null, false);
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && appearance.BackColor.IsEmpty)
			{
				appearance.BackColor = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && appearance.ForeColor.IsEmpty)
			{
				appearance.ForeColor = SystemColors.ControlText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>Draws the date text right-aligned.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.AppearanceData.TextHAlign = HAlign.Right;
			drawParams.AppearanceData.TextVAlign = VAlign.Middle;
			Rectangle r = this.RectInsideBorders;
			r.Inflate(-2, 0);
			drawParams.DrawString(r, this.text, false, false);
		}
	}
}
