// Stand-in for the missing rest of the control library: a numeric value range of a gauge scale.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A numeric value range of a gauge scale.</summary>
	public class NumericAxis : Axis
	{
		/// <summary>The first value.</summary>
		public double StartValue { get; set; }
		/// <summary>The last value.</summary>
		public double EndValue { get; set; } = 100;
		/// <summary>The step between major tickmarks.</summary>
		public double TickmarkInterval { get; set; } = 10;

		/// <summary>The first value.</summary>
		public override double Start { get { return this.StartValue; } }
		/// <summary>The last value.</summary>
		public override double End { get { return this.EndValue; } }
		/// <summary>The step between major tickmarks.</summary>
		public override double Interval { get { return this.TickmarkInterval; } }
	}
}
