// Stand-in for the missing rest of the control library: a needle pointing at a value of a radial scale.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A needle pointing at a value of a radial scale (extents in percent of the radius).</summary>
	public class RadialGaugeNeedle : RadialGaugeMarker
	{
		/// <summary>Where the needle starts (negative: behind the center).</summary>
		public double StartExtent { get; set; }
		/// <summary>Where the needle is widest.</summary>
		public double MidExtent { get; set; } = 10;
		/// <summary>Where the needle ends.</summary>
		public double EndExtent { get; set; } = 80;
		/// <summary>The width at the start.</summary>
		public double StartWidth { get; set; } = 2;
		/// <summary>The width at the middle.</summary>
		public double MidWidth { get; set; } = 3;
		/// <summary>The width at the end.</summary>
		public double EndWidth { get; set; } = 1;
		/// <summary>How the widths are measured.</summary>
		public Measure WidthMeasure { get; set; }
		/// <summary>The hub over the center.</summary>
		public RadialGaugeNeedleAnchor Anchor { get; } = new RadialGaugeNeedleAnchor();
		/// <summary>The hub behind the center.</summary>
		public RadialGaugeNeedleAnchor BackAnchor { get; } = new RadialGaugeNeedleAnchor();
	}
}
