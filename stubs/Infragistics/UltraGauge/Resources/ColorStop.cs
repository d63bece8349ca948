// Stand-in for the missing rest of the control library: a color at a position of a gradient.
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A color at a position (0 to 1) of a gradient.</summary>
	public class ColorStop
	{
		/// <summary>The color.</summary>
		public Color Color { get; set; }
		/// <summary>The position, 0 to 1.</summary>
		public float Stop { get; set; }
	}
}
