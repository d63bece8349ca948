// Stand-in for the missing rest of the control library: the tickmarks of a radial scale.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The tickmarks of a radial scale (extents in percent of the radius).</summary>
	public class RadialGaugeTickmarks : GaugeElement
	{
		/// <summary>Where the marks start (percent of the radius).</summary>
		public double StartExtent { get; set; } = 80;
		/// <summary>Where the marks end (percent of the radius).</summary>
		public double EndExtent { get; set; } = 90;
		/// <summary>The width of the mark end.</summary>
		public double EndWidth { get; set; } = 1;
		/// <summary>The step between marks (0: the axis interval).</summary>
		public double Frequency { get; set; }
	}
}
