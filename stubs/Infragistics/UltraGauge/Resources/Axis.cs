// Stand-in for the missing rest of the control library: the value range of a gauge scale.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The value range of a gauge scale.</summary>
	public abstract class Axis
	{
		/// <summary>The first value.</summary>
		public abstract double Start { get; }

		/// <summary>The last value.</summary>
		public abstract double End { get; }

		/// <summary>The step between major tickmarks.</summary>
		public abstract double Interval { get; }
	}
}
