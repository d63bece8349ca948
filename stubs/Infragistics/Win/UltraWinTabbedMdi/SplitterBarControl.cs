// Stand-in for the missing rest of the control library: the bar between two tab groups, dragged to share their space.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>
	/// The bar between two tab groups: drawn in its resolved appearance with its border, where bars
	/// of nested groups cross it the border is left open.
	/// </summary>
	internal class SplitterBarControl : Control, IUltraControlElement
	{
		private readonly List<Rectangle> intersections = new List<Rectangle>();
		private SplitterBarUIElement mainElement;
		private Orientation orientation = Orientation.Vertical;

		/// <summary>Creates a bar.</summary>
		internal SplitterBarControl()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>The border of the bar.</summary>
		internal UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>Whether the bar stands between groups side by side (vertical) or one above the other.</summary>
		internal Orientation Orientation
		{
			get { return this.orientation; }
			set
			{
				this.orientation = value;
				this.Cursor = value == Orientation.Vertical ? Cursors.VSplit : Cursors.HSplit;
				this.Invalidate();
			}
		}

		/// <summary>Fills in the appearance the bar draws with.</summary>
		internal SplitterAppearanceCallback ResolveAppearanceCallback { get; set; }

		/// <summary>Forgets where other bars cross this one.</summary>
		internal void RemoveIntersections()
		{
			this.intersections.Clear();
			this.Invalidate();
		}

		/// <summary>Records where another bar (in the parent's coordinates) crosses this one.</summary>
		internal void AddIntersection(Rectangle splitterRect)
		{
			Rectangle r = this.Parent != null ? this.RectangleToClient(this.Parent.RectangleToScreen(splitterRect)) : splitterRect;
			r.Intersect(this.ClientRectangle);
			if (!r.IsEmpty)
				this.intersections.Add(r);
			this.Invalidate();
		}

		/// <summary>The main element of the bar.</summary>
		UIElement IUltraControlElement.MainUIElement
		{
			get
			{
				if (this.mainElement == null)
				{
					this.mainElement = new SplitterBarUIElement(this);
					this.mainElement.Rect = this.ClientRectangle;
				}
				return this.mainElement;
			}
		}

		/// <summary>Draws the bar: its back color, then its border except where other bars cross it.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.BorderColor;
			if (this.ResolveAppearanceCallback != null)
				this.ResolveAppearanceCallback(ref appearance, ref flags);
			Color back = appearance.BackColor.IsEmpty ? SystemColors.Control : appearance.BackColor;
			Color border = appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : appearance.BorderColor;
			using (SolidBrush brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			if (this.BorderStyle != UIElementBorderStyle.None && this.Width > 1 && this.Height > 1)
			{
				Region clip = new Region(this.ClientRectangle);
				foreach (Rectangle r in this.intersections)
					clip.Exclude(r);
				Region old = e.Graphics.Clip;
				e.Graphics.Clip = clip;
				using (Pen pen = new Pen(border))
					e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
				e.Graphics.Clip = old;
				clip.Dispose();
			}
			base.OnPaint(e);
		}

		/// <summary>Lets go of the main element.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.mainElement != null)
			{
				this.mainElement.Dispose();
				this.mainElement = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>The main element of a splitter bar.</summary>
		private sealed class SplitterBarUIElement : ControlUIElementBase
		{
			internal SplitterBarUIElement(Control control) : base(control) { }
		}
	}
}
