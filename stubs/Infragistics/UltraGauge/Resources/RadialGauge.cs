// Stand-in for the missing rest of the control library: a round gauge with a dial, scales and needles.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A round gauge: a dial, then each scale's tickmarks, labels and needles, then the over-dial.</summary>
	public class RadialGauge : Gauge
	{
		/// <summary>The dial.</summary>
		public GaugeElement Dial { get; } = new GaugeElement();
		/// <summary>The layer over everything.</summary>
		public GaugeElement OverDial { get; } = new GaugeElement();
		/// <summary>The scales.</summary>
		public GaugeScaleCollection Scales { get; } = new GaugeScaleCollection();

		/// <summary>Draws the gauge.</summary>
		public override void Draw(Graphics graphics, RectangleF controlBounds, Font font, Color foreColor)
		{
			RectangleF area = this.Margin.Apply(controlBounds);
			float size = Math.Min(area.Width, area.Height);
			if (size < 4)
				return;
			RectangleF circle = new RectangleF(area.X + (area.Width - size) / 2, area.Y + (area.Height - size) / 2, size, size);
			PointF center = new PointF(circle.X + size / 2, circle.Y + size / 2);
			float radius = size / 2;
			SmoothingMode mode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (GraphicsPath dial = new GraphicsPath())
			{
				dial.AddEllipse(circle);
				this.Dial.Paint(graphics, dial, circle);
			}
			foreach (RadialGaugeScale scale in this.Scales)
				DrawScale(graphics, scale, center, radius, font, foreColor);
			using (GraphicsPath over = new GraphicsPath())
			{
				over.AddEllipse(circle);
				this.OverDial.BrushElements.Fill(graphics, over, circle);
			}
			graphics.SmoothingMode = mode;
		}

		private static PointF At(PointF center, double angle, double distance)
		{
			double a = angle * Math.PI / 180;
			return new PointF((float)(center.X + Math.Cos(a) * distance), (float)(center.Y + Math.Sin(a) * distance));
		}

		private static void DrawScale(Graphics g, RadialGaugeScale scale, PointF center, float radius, Font font, Color foreColor)
		{
			Axis axis = scale.Axis;
			if (axis != null)
			{
				DrawTicks(g, scale, scale.MinorTickmarks, scale.MinorTickmarks.Frequency > 0 ? scale.MinorTickmarks.Frequency : axis.Interval / 5, center, radius, foreColor);
				DrawTicks(g, scale, scale.MajorTickmarks, scale.MajorTickmarks.Frequency > 0 ? scale.MajorTickmarks.Frequency : axis.Interval, center, radius, foreColor);
				if (scale.Labels.Font != null)
				{
					Color color = scale.Labels.BrushElements.MainColor(foreColor);
					using (SolidBrush brush = new SolidBrush(color))
					using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					{
						// Labels go at every whole number between the axis bounds, and any label
						// frequency set on the scale is ignored; the Infragistics gauge places
						// labels by the labels' frequency.
						double first = Math.Ceiling(axis.Start + scale.Labels.PostInitial);
						for (double v = first; v <= axis.End - scale.Labels.PreTerminal + 1e-9; v += 1)
						{
							PointF p = At(center, scale.AngleOf(v), radius * scale.Labels.Extent / 100);
							g.DrawString(v.ToString(System.Globalization.CultureInfo.InvariantCulture), scale.Labels.Font, brush, p, format);
						}
					}
				}
			}
			// Only needles are drawn from the markers here; the Infragistics radial gauge also
			// draws its other markers, such as bar markers.
			foreach (RadialGaugeMarker marker in scale.Markers)
			{
				RadialGaugeNeedle needle = marker as RadialGaugeNeedle;
				if (needle != null)
					DrawNeedle(g, scale, needle, center, radius, foreColor);
			}
		}

		private static void DrawTicks(Graphics g, RadialGaugeScale scale, RadialGaugeTickmarks ticks, double step, PointF center, float radius, Color foreColor)
		{
			Axis axis = scale.Axis;
			if (step <= 0 || (axis.End - axis.Start) / step > 1000)
				return;
			Color color = ticks.BrushElements.MainColor(ticks.StrokeElement.BrushElements.MainColor(foreColor));
			using (Pen pen = new Pen(color, (float)Math.Max(1, ticks.EndWidth)))
			{
				for (double v = axis.Start; v <= axis.End + 1e-9; v += step)
				{
					double a = scale.AngleOf(v);
					g.DrawLine(pen, At(center, a, radius * ticks.StartExtent / 100), At(center, a, radius * ticks.EndExtent / 100));
				}
			}
		}

		private static void DrawNeedle(Graphics g, RadialGaugeScale scale, RadialGaugeNeedle needle, PointF center, float radius, Color foreColor)
		{
			double a = scale.AngleOf(needle.Value);
			Func<double, float> width = w => (float)(needle.WidthMeasure == Measure.Percent ? radius * w / 100 : w);
			PointF start = At(center, a, radius * needle.StartExtent / 100), mid = At(center, a, radius * needle.MidExtent / 100), end = At(center, a, radius * needle.EndExtent / 100);
			double n = a + 90;
			PointF[] points =
			{
				At(start, n, width(needle.StartWidth) / 2), At(mid, n, width(needle.MidWidth) / 2), At(end, n, width(needle.EndWidth) / 2),
				At(end, n + 180, width(needle.EndWidth) / 2), At(mid, n + 180, width(needle.MidWidth) / 2), At(start, n + 180, width(needle.StartWidth) / 2),
			};
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddPolygon(points);
				RectangleF bounds = path.GetBounds();
				if (needle.BrushElements.Count > 0)
					needle.Paint(g, path, bounds);
				else
					using (SolidBrush brush = new SolidBrush(foreColor))
						g.FillPath(brush, path);
			}
			float r = (float)(needle.Anchor.RadiusMeasure == Measure.Percent ? radius * needle.Anchor.Radius / 100 : needle.Anchor.Radius);
			if (r > 0)
			{
				RectangleF hub = new RectangleF(center.X - r, center.Y - r, 2 * r, 2 * r);
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(hub);
					needle.Anchor.Paint(g, path, hub);
				}
			}
		}
	}
}
