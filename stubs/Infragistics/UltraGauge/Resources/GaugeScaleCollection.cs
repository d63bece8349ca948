// Stand-in for the missing rest of the control library: the scales of a radial gauge.
using System.Collections.Generic;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The scales of a radial gauge.</summary>
	public class GaugeScaleCollection : List<RadialGaugeScale>
	{
		/// <summary>Adds scales.</summary>
		public void AddRange(GaugeScale[] scales)
		{
			foreach (GaugeScale scale in scales)
				this.Add((RadialGaugeScale)scale);
		}
	}
}
