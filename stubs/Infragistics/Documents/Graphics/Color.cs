// Stand-in for the missing rest of the control library: a document color.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// An RGB color of the document engine.
	/// </summary>
	public class Color
	{
		/// <summary>Creates the color from its components (0-255).</summary>
		public Color( int red, int green, int blue )
		{
			this.R = (byte)red;
			this.G = (byte)green;
			this.B = (byte)blue;
		}

		/// <summary>Creates the color from a drawing color.</summary>
		public Color( System.Drawing.Color color ) : this( color.R, color.G, color.B )
		{
		}

		/// <summary>Red.</summary>
		public byte R { get; private set; }
		/// <summary>Green.</summary>
		public byte G { get; private set; }
		/// <summary>Blue.</summary>
		public byte B { get; private set; }
	}
}
