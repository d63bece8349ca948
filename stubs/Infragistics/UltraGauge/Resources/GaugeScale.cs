// Stand-in for the missing rest of the control library: a scale of a gauge.
using System.Collections.Generic;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A scale of a gauge: its value range (the first axis).</summary>
	public abstract class GaugeScale
	{
		private readonly List<Axis> axes = new List<Axis>();

		/// <summary>The value ranges; the first is used.</summary>
		public List<Axis> Axes { get { return this.axes; } }

		/// <summary>The key of the scale.</summary>
		public string Key { get; set; }

		/// <summary>The value range used.</summary>
		public Axis Axis { get { return this.axes.Count > 0 ? this.axes[0] : null; } }
	}
}
