// Stand-in for the missing rest of the control library: a document pen.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A pen: color and width in points.
	/// </summary>
	public class Pen
	{
		/// <summary>Creates a pen one point wide.</summary>
		public Pen( Color color ) : this( color, 1f )
		{
		}

		/// <summary>Creates a pen.</summary>
		public Pen( Color color, float width )
		{
			this.Color = color;
			this.Width = width;
		}

		/// <summary>The color.</summary>
		public Color Color { get; set; }
		/// <summary>Width in points.</summary>
		public float Width { get; set; }
	}
}
