// Stand-in for the missing rest of the control library: a gauge part with fills and an outline.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A gauge part with fills and an outline.</summary>
	public class GaugeElement
	{
		private readonly BrushElementCollection brushElements = new BrushElementCollection();
		private readonly StrokeElement strokeElement = new StrokeElement();

		/// <summary>The fills.</summary>
		public BrushElementCollection BrushElements { get { return this.brushElements; } }

		/// <summary>The outline.</summary>
		public StrokeElement StrokeElement { get { return this.strokeElement; } }

		/// <summary>Fills and outlines a path.</summary>
		public void Paint(Graphics graphics, GraphicsPath path, RectangleF bounds)
		{
			this.brushElements.Fill(graphics, path, bounds);
			this.strokeElement.Draw(graphics, path, bounds);
		}
	}
}
