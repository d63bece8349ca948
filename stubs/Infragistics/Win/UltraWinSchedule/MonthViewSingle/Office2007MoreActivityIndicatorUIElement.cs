// Stand-in for the missing rest of the control library: the indicator of a day with more activities than fit, as drawn in the Office 2007 view style.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The Office 2007 look of the indicator of a day that has more activities than fit.</summary>
	public class Office2007MoreActivityIndicatorUIElement : MoreActivityIndicatorUIElement
	{
		/// <summary>Creates the indicator of a date.</summary>
		public Office2007MoreActivityIndicatorUIElement(UIElement parent, DateTime date) : base(parent, date)
		{
		}

		/// <summary>Draws a light box with the triangle.</summary>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			using (Brush brush = new SolidBrush(Color.FromArgb(255, 255, 213)))
				drawParams.Graphics.FillRectangle(brush, this.Rect);
		}
	}
}
