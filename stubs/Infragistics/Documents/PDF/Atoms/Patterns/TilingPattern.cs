// Stand-in for the missing rest of the control library: a tiled image pattern of a PDF file.
using System.Globalization;

namespace Infragistics.Documents.PDF.Atoms.Patterns
{
	/// <summary>A pattern that tiles an image.</summary>
	internal class TilingPattern : Pattern
	{
		private int index;
		private Infragistics.Documents.Graphics.Image tile;
		private Image image;

		/// <summary>Creates the pattern.</summary>
		public TilingPattern( int index, Infragistics.Documents.Graphics.Image tile )
		{
			this.index = index;
			this.tile = tile;
		}

		/// <summary>Adds the tile image.</summary>
		public override void AddNotify()
		{
			this.image = this.Document.GetImage( this.tile );
		}

		/// <summary>Writes the pattern stream, which paints the tile once.</summary>
		protected override void WriteBody( Writer writer )
		{
			string w = this.tile.Width.ToString( CultureInfo.InvariantCulture ), h = this.tile.Height.ToString( CultureInfo.InvariantCulture );
			byte[] content = Writer.Latin1( "q " + w + " 0 0 " + h + " 0 0 cm /Im Do Q" );
			WriteStream( writer, "/Type /Pattern /PatternType 1 /PaintType 1 /TilingType 1 /BBox [0 0 " + w + " " + h + "] /XStep " + w + " /YStep " + h
				+ " /Resources << /XObject << /Im " + Ref( this.image ) + " >> >>" + this.MatrixEntry(), content );
		}
	}
}
