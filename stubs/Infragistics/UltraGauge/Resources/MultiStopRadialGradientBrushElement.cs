// Stand-in for the missing rest of the control library: a radial gradient fill with several colors.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A radial gradient fill through several color stops (0 at the rim, 1 at the center).</summary>
	public class MultiStopRadialGradientBrushElement : BrushElement
	{
		private readonly List<ColorStop> colorStops = new List<ColorStop>();

		/// <summary>The color stops.</summary>
		public List<ColorStop> ColorStops { get { return this.colorStops; } }
		/// <summary>The center, relative (0 to 1).</summary>
		public PointF CenterPoint { get; set; }
		/// <summary>The focus scales.</summary>
		public PointF FocusScales { get; set; }

		/// <summary>The last stop's color.</summary>
		public override Color MainColor { get { return this.colorStops.Count > 0 ? this.colorStops[this.colorStops.Count - 1].Color : Color.Gray; } }

		/// <summary>A path gradient brush over the ellipse of the bounds.</summary>
		public override Brush CreateBrush(RectangleF bounds)
		{
			if (this.colorStops.Count < 2 || bounds.Width < 1 || bounds.Height < 1)
				return new SolidBrush(this.MainColor);
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(bounds);
				PathGradientBrush brush = new PathGradientBrush(path);
				List<ColorStop> stops = new List<ColorStop>(this.colorStops);
				stops.Sort((a, b) => a.Stop.CompareTo(b.Stop));
				ColorBlend blend = new ColorBlend(stops.Count);
				for (int i = 0; i < stops.Count; i++)
				{
					blend.Colors[i] = stops[i].Color;
					blend.Positions[i] = i == 0 ? 0f : i == stops.Count - 1 ? 1f : stops[i].Stop;
				}
				brush.InterpolationColors = blend;
				return brush;
			}
		}
	}
}
