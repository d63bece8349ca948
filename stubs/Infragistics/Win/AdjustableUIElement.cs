// Stand-in for the missing rest of the control library: an element the user can drag to resize or move (a splitter, a border).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An element the user can drag (a splitter, a resizable border): a mouse down in its adjustable area starts the
	/// adjustment, moves are kept within <see cref="GetAdjustmentRange"/>, and the mouse up applies the delta.
	/// </summary>
	public abstract partial class AdjustableUIElement : UIElement
	{
		private bool supportsLeftRight;
		private bool supportsUpDown;
		private bool adjusting;

		/// <summary>Whether the current up/down adjustment started in the bottom border.</summary>
		protected bool initialUpDownAdjustmentPointInBottomBorder;

		/// <summary>Whether the current left/right adjustment started in the right border.</summary>
		protected bool initialLeftRightAdjustmentPointInRightBorder;
		private Point startPoint;
		private Point delta;
		private UIElementAdjustmentRangeParams range;

		/// <summary>Creates the element, adjustable in the given directions.</summary>
		protected AdjustableUIElement(UIElement parent, bool supportsLeftRightAdjustments, bool supportsUpDownAdjustments) : base(parent)
		{
			this.supportsLeftRight = supportsLeftRightAdjustments;
			this.supportsUpDown = supportsUpDownAdjustments;
		}

		/// <summary>True if the element may be adjusted now.</summary>
		public virtual bool Adjustable { get { return true; } }

		/// <summary>True while the user drags the element.</summary>
		public bool IsInAdjustmentMode { get { return this.adjusting; } }

		/// <summary>True if the point starts a left/right adjustment.</summary>
		public virtual bool SupportsLeftRightAdjustmentsFromPoint(Point point) { return this.supportsLeftRight; }

		/// <summary>True if the point starts an up/down adjustment.</summary>
		public virtual bool SupportsUpDownAdjustmentsFromPoint(Point point) { return this.supportsUpDown; }

		/// <summary>True if the left border starts a left/right adjustment.</summary>
		protected virtual bool SupportsLeftRightAdjustmentsFromLeftBorder { get { return false; } }

		/// <summary>True if the right border starts a left/right adjustment.</summary>
		protected virtual bool SupportsLeftRightAdjustmentsFromRightBorder { get { return this.supportsLeftRight; } }

		/// <summary>True if the top border starts an up/down adjustment.</summary>
		protected virtual bool SupportsUpDownAdjustmentsFromTopBorder { get { return false; } }

		/// <summary>True if a bar is drawn while sizing.</summary>
		protected virtual bool DrawAdjustmentBarWhileSizing { get { return true; } }

		/// <summary>True if the point is in the adjustable area: the 3-pixel band along each border that starts an adjustment.</summary>
		public override bool PointInAdjustableArea(Point point)
		{
			Rectangle r = this.Rect;
			if (!this.Adjustable || !r.Contains(point))
				return false;
			return (this.supportsLeftRight && ((point.X < r.Left + 3 && this.SupportsLeftRightAdjustmentsFromLeftBorder) || (point.X >= r.Right - 3 && this.SupportsLeftRightAdjustmentsFromRightBorder)))
				|| (this.supportsUpDown && ((point.Y < r.Top + 3 && this.SupportsUpDownAdjustmentsFromTopBorder) || point.Y >= r.Bottom - 3));
		}

		/// <summary>The cursor over the adjustable area.</summary>
		public virtual Cursor GetAdjustableCursor(Point point)
		{
			bool lr = this.SupportsLeftRightAdjustmentsFromPoint(point), ud = this.SupportsUpDownAdjustmentsFromPoint(point);
			if (lr && ud) return Cursors.SizeAll;
			if (lr) return Cursors.VSplit;
			if (ud) return Cursors.HSplit;
			return null;
		}

		/// <summary>The cursor over the element.</summary>
		public override Cursor Cursor
		{
			get
			{
				Control control = this.Control;
				if (control == null || !this.Adjustable)
					return null;
				return this.GetAdjustableCursor(control.PointToClient(Control.MousePosition));
			}
		}

		/// <summary>How far the element may move from the point (the left and up limits are negative deltas).</summary>
		public virtual void GetAdjustmentRange(Point point, out UIElementAdjustmentRangeParams range)
		{
			range = new UIElementAdjustmentRangeParams();
			range.maxDeltaRight = range.maxDeltaDown = int.MaxValue / 2;
			range.maxDeltaLeft = range.maxDeltaUp = -(int.MaxValue / 2);
		}

		/// <summary>Applies a finished adjustment.</summary>
		public virtual void ApplyAdjustment(Point delta)
		{
		}

		/// <summary>Called after an adjustment was applied.</summary>
		public virtual void OnElementAdjusted(Point delta)
		{
			this.RaiseElementAdjusted(delta);
		}

		partial void RaiseElementAdjusted(Point delta);

		/// <summary>Called when an adjustment starts.</summary>
		protected virtual void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
		{
		}

		/// <summary>Called when the horizontal delta changes during an adjustment.</summary>
		protected virtual void OnNewDeltaX(int newDeltaX)
		{
		}

		/// <summary>Called when the vertical delta changes during an adjustment.</summary>
		protected virtual void OnNewDeltaY(int newDeltaY)
		{
		}

		/// <summary>Starts an adjustment when the mouse goes down in the adjustable area.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left || !this.PointInAdjustableArea(e.Location))
				return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
			bool lr = this.SupportsLeftRightAdjustmentsFromPoint(e.Location), ud = this.SupportsUpDownAdjustmentsFromPoint(e.Location);
			if (!lr && !ud)
				return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
			this.adjusting = true;
			this.startPoint = e.Location;
			this.delta = Point.Empty;
			this.GetAdjustmentRange(e.Location, out this.range);
			this.initialUpDownAdjustmentPointInBottomBorder = e.Y >= this.Rect.Bottom - 3;
			this.initialLeftRightAdjustmentPointInRightBorder = e.X >= this.Rect.Right - 3;
			this.OnElementAdjustmentStart(ud, this.initialUpDownAdjustmentPointInBottomBorder, lr, this.initialLeftRightAdjustmentPointInRightBorder);
			captureMouseForElement = this;
			return true;
		}

		/// <summary>Tracks the delta of an adjustment within its range.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!this.adjusting)
				return;
			int dx = Math.Max(this.range.maxDeltaLeft, Math.Min(this.range.maxDeltaRight, e.X - this.startPoint.X));
			int dy = Math.Max(this.range.maxDeltaUp, Math.Min(this.range.maxDeltaDown, e.Y - this.startPoint.Y));
			if (!this.SupportsLeftRightAdjustmentsFromPoint(this.startPoint)) dx = 0;
			if (!this.SupportsUpDownAdjustmentsFromPoint(this.startPoint)) dy = 0;
			if (dx != this.delta.X) this.OnNewDeltaX(dx);
			if (dy != this.delta.Y) this.OnNewDeltaY(dy);
			this.delta = new Point(dx, dy);
		}

		/// <summary>Applies the adjustment.</summary>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if (!this.adjusting)
				return base.OnMouseUp(e);
			this.OnMouseMove(e);
			this.adjusting = false;
			Point d = this.delta;
			if (d != Point.Empty)
			{
				this.ApplyAdjustment(d);
				this.OnElementAdjusted(d);
			}
			else
				this.OnCaptureAborted(); // released where it was pressed: the adjustment ends as canceled
			return true;
		}

		/// <summary>Ends an adjustment without applying it.</summary>
		protected override void OnCaptureAborted()
		{
			this.adjusting = false;
			base.OnCaptureAborted();
		}

		/// <summary>Draws (or, drawn again, erases) a reversible band over a rectangle of the control while sizing.</summary>
		protected void InvertRect(Rectangle rect)
		{
			Control control = this.Control;
			if (control != null && control.IsHandleCreated)
				ControlPaint.FillReversibleRectangle(control.RectangleToScreen(rect), Color.Black);
		}
	}
}
