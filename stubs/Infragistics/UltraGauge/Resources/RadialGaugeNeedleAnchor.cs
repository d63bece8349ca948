// Stand-in for the missing rest of the control library: the round hub of a needle.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The round hub of a needle.</summary>
	public class RadialGaugeNeedleAnchor : GaugeElement
	{
		/// <summary>The radius.</summary>
		public double Radius { get; set; }
		/// <summary>How the radius is measured.</summary>
		public Measure RadiusMeasure { get; set; }
	}
}
