// Stand-in for the missing rest of the control library: a linear gradient document brush.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A brush that blends along the width of a rectangle.
	/// </summary>
	public class LinearGradientDirectBrush : Brush
	{
		/// <summary>Creates the brush.</summary>
		public LinearGradientDirectBrush( Rectangle rectangle, Blend blend )
		{
			this.Rectangle = rectangle;
			this.Blend = blend;
			this.Transform = new Matrix();
		}

		/// <summary>The gradient's rectangle.</summary>
		public Rectangle Rectangle { get; set; }
		/// <summary>The colors.</summary>
		public Blend Blend { get; set; }
		/// <summary>Transformation of the gradient.</summary>
		public Matrix Transform { get; set; }

		/// <summary>LinearGradientDirect.</summary>
		public override BrushType Type { get { return BrushType.LinearGradientDirect; } }
	}
}
