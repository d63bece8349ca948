// Stand-in for the missing rest of the control library: the outline of a gauge part.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The outline of a gauge part.</summary>
	public class StrokeElement
	{
		private readonly BrushElementCollection brushElements = new BrushElementCollection();

		/// <summary>The fills of the outline.</summary>
		public BrushElementCollection BrushElements { get { return this.brushElements; } }

		/// <summary>The thickness in pixels.</summary>
		public double Thickness { get; set; } = 1;

		/// <summary>Draws the outline of a path.</summary>
		public void Draw(Graphics graphics, GraphicsPath path, RectangleF bounds)
		{
			if (this.brushElements.Count == 0 || this.Thickness <= 0)
				return;
			using (Brush brush = this.brushElements[0].CreateBrush(bounds.Width < 1 || bounds.Height < 1 ? new RectangleF(0, 0, 1, 1) : bounds))
			using (Pen pen = new Pen(brush, (float)this.Thickness))
				graphics.DrawPath(pen, path);
		}
	}
}
