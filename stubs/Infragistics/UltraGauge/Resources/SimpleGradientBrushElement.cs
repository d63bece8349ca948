// Stand-in for the missing rest of the control library: a two-color gradient fill.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A two-color gradient fill.</summary>
	public class SimpleGradientBrushElement : BrushElement
	{
		/// <summary>The start color.</summary>
		public Color StartColor { get; set; }
		/// <summary>The end color.</summary>
		public Color EndColor { get; set; }
		/// <summary>The direction.</summary>
		public Gradient GradientStyle { get; set; }

		/// <summary>The end color.</summary>
		public override Color MainColor { get { return this.EndColor; } }

		/// <summary>A gradient brush (solid with no direction).</summary>
		public override Brush CreateBrush(RectangleF bounds)
		{
			if (this.GradientStyle == Gradient.None || bounds.Width < 1 || bounds.Height < 1)
				return new SolidBrush(this.EndColor);
			LinearGradientMode mode = this.GradientStyle == Gradient.Horizontal ? LinearGradientMode.Horizontal
				: this.GradientStyle == Gradient.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal
				: this.GradientStyle == Gradient.BackwardDiagonal ? LinearGradientMode.BackwardDiagonal : LinearGradientMode.Vertical;
			return new LinearGradientBrush(bounds, this.StartColor, this.EndColor, mode);
		}
	}
}
