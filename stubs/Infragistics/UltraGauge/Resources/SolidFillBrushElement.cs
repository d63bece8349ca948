// Stand-in for the missing rest of the control library: a solid fill.
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A solid fill.</summary>
	public class SolidFillBrushElement : BrushElement
	{
		/// <summary>The color.</summary>
		public Color Color { get; set; }

		/// <summary>The color.</summary>
		public override Color MainColor { get { return this.Color; } }

		/// <summary>A solid brush.</summary>
		public override Brush CreateBrush(RectangleF bounds) { return new SolidBrush(this.Color); }
	}
}
