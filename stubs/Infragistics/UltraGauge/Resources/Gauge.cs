// Stand-in for the missing rest of the control library: a gauge drawn by a gauge control.
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A gauge drawn by a gauge control inside its margin.</summary>
	public abstract class Gauge : GaugeElement
	{
		/// <summary>The margin around the gauge.</summary>
		public Margin Margin { get; set; } = new Margin();

		/// <summary>The key of the gauge.</summary>
		public string Key { get; set; }

		/// <summary>Draws the gauge in the control's bounds.</summary>
		public abstract void Draw(Graphics graphics, RectangleF controlBounds, Font font, Color foreColor);
	}
}
