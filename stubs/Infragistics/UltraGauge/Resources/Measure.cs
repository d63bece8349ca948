// Stand-in for the missing rest of the control library: how a gauge length is measured.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>how a gauge length is measured.</summary>
	public enum Measure
	{
		/// <summary>Pixels.</summary>
		Pixels,
		/// <summary>Percent.</summary>
		Percent,
	}
}
