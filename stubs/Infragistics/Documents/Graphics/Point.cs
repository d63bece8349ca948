// Stand-in for the missing rest of the control library: a document point.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A point in points.
	/// </summary>
	public class Point
	{
		/// <summary>Creates the point.</summary>
		public Point( float x, float y )
		{
			this.X = x;
			this.Y = y;
		}

		/// <summary>X.</summary>
		public float X { get; set; }
		/// <summary>Y.</summary>
		public float Y { get; set; }

		/// <summary>A copy.</summary>
		public Point Clone()
		{
			return new Point( this.X, this.Y );
		}
	}
}
