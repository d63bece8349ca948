// Stand-in for the missing rest of the control library: a tiled image document brush.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A brush that tiles an image.
	/// </summary>
	public class TextureDirectBrush : Brush
	{
		/// <summary>Creates the brush.</summary>
		public TextureDirectBrush( Image image )
		{
			this.Image = image;
			this.Transform = new Matrix();
		}

		/// <summary>The tile image.</summary>
		public Image Image { get; set; }
		/// <summary>Transformation of the tiles.</summary>
		public Matrix Transform { get; set; }

		/// <summary>TextureDirect.</summary>
		public override BrushType Type { get { return BrushType.TextureDirect; } }
	}
}
