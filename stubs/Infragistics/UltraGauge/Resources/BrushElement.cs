// Stand-in for the missing rest of the control library: a fill of a gauge part.
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A fill of a gauge part, optionally limited to a part of the bounds.</summary>
	public abstract class BrushElement
	{
		/// <summary>The part of the bounds filled (empty: all).</summary>
		public Rectangle RelativeBounds { get; set; }

		/// <summary>How the relative bounds are measured.</summary>
		public Measure RelativeBoundsMeasure { get; set; }

		/// <summary>The rectangle filled within the bounds.</summary>
		public RectangleF GetBounds(RectangleF bounds)
		{
			Rectangle r = this.RelativeBounds;
			if (r.IsEmpty)
				return bounds;
			if (this.RelativeBoundsMeasure == Measure.Percent)
				return new RectangleF(bounds.X + bounds.Width * r.X / 100f, bounds.Y + bounds.Height * r.Y / 100f, bounds.Width * r.Width / 100f, bounds.Height * r.Height / 100f);
			return new RectangleF(bounds.X + r.X, bounds.Y + r.Y, r.Width, r.Height);
		}

		/// <summary>A brush for the bounds; the caller disposes it.</summary>
		public abstract Brush CreateBrush(RectangleF bounds);

		/// <summary>The main color of the fill.</summary>
		public abstract Color MainColor { get; }

		/// <summary>Fills a path with the element.</summary>
		public virtual void Fill(Graphics graphics, System.Drawing.Drawing2D.GraphicsPath path, RectangleF bounds)
		{
			RectangleF b = this.GetBounds(bounds);
			if (b.Width <= 0 || b.Height <= 0)
				return;
			using (Brush brush = this.CreateBrush(b))
			{
				if (this.RelativeBounds.IsEmpty)
					graphics.FillPath(brush, path);
				else
				{
					System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
					graphics.SetClip(path);
					graphics.FillRectangle(brush, b);
					graphics.Restore(state);
				}
			}
		}
	}
}
