// Stand-in for the missing rest of the control library: the small arrow a day shows when more activities are above or below what fits.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The arrow a day shows when more activities are above or below what fits.</summary>
	public class Office2007MoreItemsIndicatorUIElement : UIElement
	{
		internal static readonly Size elementSize = new Size(16, 10);
		internal static readonly Size defaultPadding = new Size(2, 2);

		private bool up;
		private DateTime date;

		/// <summary>Creates the arrow of a day.</summary>
		public Office2007MoreItemsIndicatorUIElement(UIElement parent, bool up, DateTime date) : base(parent)
		{
			this.up = up;
			this.date = date;
		}

		/// <summary>Sets the direction and the day.</summary>
		internal void Initialize(bool up, DateTime date)
		{
			this.up = up;
			this.date = date;
		}

		/// <summary>The owner of the column the arrow is in, or null.</summary>
		public Owner Owner { get { return this.GetContext(typeof(Owner), true) as Owner; } }

		/// <summary>Whether the arrow points up.</summary>
		public bool Up { get { return this.up; } }

		/// <summary>The day.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>Draws the arrow.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle r = this.Rect;
			int midX = r.Left + r.Width / 2;
			Point[] points = this.up
				? new Point[] { new Point(r.Left + 2, r.Bottom - 2), new Point(r.Right - 2, r.Bottom - 2), new Point(midX, r.Top + 2) }
				: new Point[] { new Point(r.Left + 2, r.Top + 2), new Point(r.Right - 2, r.Top + 2), new Point(midX, r.Bottom - 2) };
			drawParams.Graphics.FillPolygon(SystemBrushes.ControlDarkDark, points);
		}
	}
}
