// Stand-in for the missing rest of the control library: a one-color document brush.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A brush of one color.
	/// </summary>
	public class SolidColorBrush : Brush
	{
		/// <summary>Creates the brush.</summary>
		public SolidColorBrush( Color color )
		{
			this.Color = color;
		}

		/// <summary>The color.</summary>
		public Color Color { get; set; }

		/// <summary>SolidColor.</summary>
		public override BrushType Type { get { return BrushType.SolidColor; } }
	}
}
