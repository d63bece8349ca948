// Stand-in for the missing rest of the control library: a scale of a radial gauge.
using System.Collections.Generic;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A scale of a radial gauge: an arc from the start to the end angle (degrees, clockwise from the right) with tickmarks, labels and markers.</summary>
	public class RadialGaugeScale : GaugeScale
	{
		private readonly List<RadialGaugeMarker> markers = new List<RadialGaugeMarker>();

		/// <summary>The start angle.</summary>
		public double StartAngle { get; set; }
		/// <summary>The end angle.</summary>
		public double EndAngle { get; set; } = 360;
		/// <summary>The markers and needles.</summary>
		public List<RadialGaugeMarker> Markers { get { return this.markers; } }
		/// <summary>The labels.</summary>
		public RadialGaugeScaleLabels Labels { get; } = new RadialGaugeScaleLabels();
		/// <summary>The major tickmarks.</summary>
		public RadialGaugeTickmarks MajorTickmarks { get; } = new RadialGaugeTickmarks();
		/// <summary>The minor tickmarks.</summary>
		public RadialGaugeTickmarks MinorTickmarks { get; } = new RadialGaugeTickmarks();

		/// <summary>The angle (degrees) of a value.</summary>
		public double AngleOf(double value)
		{
			Axis axis = this.Axis;
			double start = axis != null ? axis.Start : 0, end = axis != null ? axis.End : 100;
			if (end == start)
				return this.StartAngle;
			return this.StartAngle + (value - start) / (end - start) * (this.EndAngle - this.StartAngle);
		}
	}
}
