// Stand-in for the missing rest of the control library: the indicator of a day with more activities than fit; a click raises MoreActivityIndicatorClicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The small down-pointing triangle drawn in a day cell that has more activities than fit; clicking it raises the view's MoreActivityIndicatorClicked event.</summary>
	public class MoreActivityIndicatorUIElement : UIElement
	{
		private DateTime date;

		/// <summary>Creates the indicator of a date.</summary>
		public MoreActivityIndicatorUIElement(UIElement parent, DateTime date) : base(parent)
		{
			this.date = date;
		}

		/// <summary>The date of the day.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>Draws a filled down-pointing triangle.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle r = this.Rect;
			Point[] triangle = new Point[] { new Point(r.Left, r.Top), new Point(r.Right - 1, r.Top), new Point(r.Left + r.Width / 2, r.Bottom - 1) };
			using (Brush brush = new SolidBrush(SystemColors.ControlDarkDark))
				drawParams.Graphics.FillPolygon(brush, triangle);
		}

		/// <summary>A click raises MoreActivityIndicatorClicked.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left)
				return false;
			UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;
			if (control != null)
				control.OnMoreActivityIndicatorClicked(this.date);
			return true;
		}

		/// <summary>A hand cursor.</summary>
		public override Cursor Cursor { get { return Cursors.Hand; } }
	}
}
