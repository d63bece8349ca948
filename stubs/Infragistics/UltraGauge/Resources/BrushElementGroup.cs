// Stand-in for the missing rest of the control library: several fills used as one.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>Several fills drawn one over the other as one element.</summary>
	public class BrushElementGroup : BrushElement
	{
		private readonly BrushElementCollection brushElements = new BrushElementCollection();

		/// <summary>The fills.</summary>
		public BrushElementCollection BrushElements { get { return this.brushElements; } }

		/// <summary>The first fill's color.</summary>
		public override Color MainColor { get { return this.brushElements.MainColor(Color.Gray); } }

		/// <summary>A brush of the first fill.</summary>
		public override Brush CreateBrush(RectangleF bounds)
		{
			return this.brushElements.Count > 0 ? this.brushElements[0].CreateBrush(bounds) : new SolidBrush(Color.Gray);
		}

		/// <summary>Fills with every element in order.</summary>
		public override void Fill(Graphics graphics, GraphicsPath path, RectangleF bounds)
		{
			this.brushElements.Fill(graphics, path, this.GetBounds(bounds));
		}
	}
}
