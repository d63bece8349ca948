// Stand-in for the missing rest of the control library: the element of a scroll bar drawn inside a control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// The element of a scroll bar drawn inside a control: arrows at both ends and a thumb on the
	/// track, drawn plainly; a press on an arrow scrolls a small step, on the track a page.
	/// </summary>
	public class ScrollBarUIElement : UIElement
	{
		private ScrollBarInfo scrollBarInfo;

		/// <summary>Creates the element of a scroll bar.</summary>
		public ScrollBarUIElement(UIElement parent, ScrollBarInfo scrollBarInfo) : base(parent)
		{
			this.scrollBarInfo = scrollBarInfo;
		}

		/// <summary>The scroll bar.</summary>
		public ScrollBarInfo ScrollBarInfo
		{
			get { return this.scrollBarInfo; }
			set { this.scrollBarInfo = value; }
		}

		/// <summary>Whether the bar is vertical or horizontal.</summary>
		public Orientation Orientation
		{
			get { return this.scrollBarInfo != null ? this.scrollBarInfo.Orientation : Orientation.Vertical; }
		}

		private bool Vertical { get { return this.Orientation == Orientation.Vertical; } }

		private int ArrowLength
		{
			get { return Math.Min(this.Vertical ? this.Rect.Width : this.Rect.Height, (this.Vertical ? this.Rect.Height : this.Rect.Width) / 3); }
		}

		private Rectangle ThumbRect
		{
			get
			{
				ScrollBarInfo info = this.scrollBarInfo;
				Rectangle rect = this.Rect;
				int arrow = this.ArrowLength;
				int track = (this.Vertical ? rect.Height : rect.Width) - 2 * arrow;
				if (info == null || track <= 0)
					return Rectangle.Empty;
				int range = Math.Max(1, info.Maximum - info.Minimum + 1);
				int thumb = Math.Max(8, Math.Min(track, track * Math.Max(1, info.LargeChange) / range));
				int scrollable = Math.Max(1, info.MaximumDragValue - info.Minimum);
				int offset = arrow + (track - thumb) * Math.Max(0, info.Value - info.Minimum) / scrollable;
				return this.Vertical
					? new Rectangle(rect.X, rect.Y + offset, rect.Width, thumb)
					: new Rectangle(rect.X + offset, rect.Y, thumb, rect.Height);
			}
		}

		/// <summary>Draws the track, the arrows and the thumb.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Graphics g = drawParams.Graphics;
			Rectangle rect = this.Rect;
			g.FillRectangle(SystemBrushes.ControlLight, rect);
			int arrow = this.ArrowLength;
			Rectangle first = this.Vertical ? new Rectangle(rect.X, rect.Y, rect.Width, arrow) : new Rectangle(rect.X, rect.Y, arrow, rect.Height);
			Rectangle last = this.Vertical ? new Rectangle(rect.X, rect.Bottom - arrow, rect.Width, arrow) : new Rectangle(rect.Right - arrow, rect.Y, arrow, rect.Height);
			ControlPaint.DrawScrollButton(g, first, this.Vertical ? ScrollButton.Up : ScrollButton.Left, ButtonState.Normal);
			ControlPaint.DrawScrollButton(g, last, this.Vertical ? ScrollButton.Down : ScrollButton.Right, ButtonState.Normal);
			Rectangle thumb = this.ThumbRect;
			if (!thumb.IsEmpty)
				ControlPaint.DrawButton(g, thumb, ButtonState.Normal);
		}

		/// <summary>Scrolls a small step on the arrows and a page on the track.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			ScrollBarInfo info = this.scrollBarInfo;
			if (info == null || e.Button != MouseButtons.Left)
				return false;
			int pos = this.Vertical ? e.Y - this.Rect.Y : e.X - this.Rect.X;
			int length = this.Vertical ? this.Rect.Height : this.Rect.Width;
			int arrow = this.ArrowLength;
			Rectangle thumb = this.ThumbRect;
			int thumbStart = this.Vertical ? thumb.Y - this.Rect.Y : thumb.X - this.Rect.X;
			int thumbEnd = thumbStart + (this.Vertical ? thumb.Height : thumb.Width);
			if (pos < arrow)
				info.PerformScroll(ScrollEventType.SmallDecrement);
			else if (pos >= length - arrow)
				info.PerformScroll(ScrollEventType.SmallIncrement);
			else if (pos < thumbStart)
				info.PerformScroll(ScrollEventType.LargeDecrement);
			else if (pos >= thumbEnd)
				info.PerformScroll(ScrollEventType.LargeIncrement);
			this.Invalidate();
			return true;
		}
	}
}
