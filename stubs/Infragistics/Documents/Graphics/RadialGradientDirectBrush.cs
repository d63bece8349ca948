// Stand-in for the missing rest of the control library: a radial gradient document brush.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A brush that blends from a focus point out to an ellipse.
	/// </summary>
	public class RadialGradientDirectBrush : Brush
	{
		/// <summary>Creates the brush.</summary>
		public RadialGradientDirectBrush( Point center, float radiusX, float radiusY, Blend blend )
		{
			this.Center = center;
			this.Focus = center.Clone();
			this.RadiusX = radiusX;
			this.RadiusY = radiusY;
			this.Blend = blend;
			this.Transform = new Matrix();
		}

		/// <summary>Center of the ellipse.</summary>
		public Point Center { get; set; }
		/// <summary>Focus point.</summary>
		public Point Focus { get; set; }
		/// <summary>Horizontal radius.</summary>
		public float RadiusX { get; set; }
		/// <summary>Vertical radius.</summary>
		public float RadiusY { get; set; }
		/// <summary>The colors.</summary>
		public Blend Blend { get; set; }
		/// <summary>Transformation of the gradient.</summary>
		public Matrix Transform { get; set; }

		/// <summary>RadialGradientDirect.</summary>
		public override BrushType Type { get { return BrushType.RadialGradientDirect; } }
	}
}
