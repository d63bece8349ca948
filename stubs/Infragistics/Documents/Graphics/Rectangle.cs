// Stand-in for the missing rest of the control library: a document rectangle.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A rectangle in points.
	/// </summary>
	public class Rectangle
	{
		/// <summary>Creates the rectangle.</summary>
		public Rectangle( float x, float y, float width, float height )
		{
			this.X = x;
			this.Y = y;
			this.Width = width;
			this.Height = height;
		}

		/// <summary>Left.</summary>
		public float X { get; set; }
		/// <summary>Top.</summary>
		public float Y { get; set; }
		/// <summary>Width.</summary>
		public float Width { get; set; }
		/// <summary>Height.</summary>
		public float Height { get; set; }
	}
}
