// Stand-in for the missing rest of the control library: the fills of a gauge part.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The fills of a gauge part, drawn in order.</summary>
	public class BrushElementCollection : List<BrushElement>
	{
		/// <summary>Fills a path with every element in order.</summary>
		public void Fill(Graphics graphics, GraphicsPath path, RectangleF bounds)
		{
			foreach (BrushElement element in this)
				if (element != null)
					element.Fill(graphics, path, bounds);
		}

		/// <summary>The main color of the first element, or the fallback.</summary>
		public Color MainColor(Color fallback)
		{
			return this.Count > 0 && this[0] != null ? this[0].MainColor : fallback;
		}
	}
}
