// Stand-in for the missing rest of the control library: a value marker on a radial scale.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A value marker on a radial scale; setting the value moves it.</summary>
	public class RadialGaugeMarker : GaugeElement
	{
		/// <summary>The value.</summary>
		public double Value { get; set; }
	}
}
