// Stand-in for the missing rest of the control library: the labels of a radial scale.
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The labels of a radial scale.</summary>
	public class RadialGaugeScaleLabels : GaugeElement
	{
		/// <summary>Where the labels sit (percent of the radius).</summary>
		public double Extent { get; set; } = 70;
		/// <summary>The font (null: no labels).</summary>
		public Font Font { get; set; }
		/// <summary>How the labels are turned.</summary>
		public RadialLabelOrientation Orientation { get; set; }
		/// <summary>Labels skipped at the start.</summary>
		public double PostInitial { get; set; }
		/// <summary>Labels skipped at the end.</summary>
		public double PreTerminal { get; set; }
		/// <summary>The widest span of a label.</summary>
		public double SpanMaximum { get; set; }
	}
}
