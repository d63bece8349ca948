// Stand-in for the missing rest of the control library: a document font (name, size, style).
using System.IO;

namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A document font: name, size in points and style. Published output uses the standard
	/// Helvetica faces, so font data is not embedded.
	/// </summary>
	public class Font
	{
		/// <summary>Creates a regular font.</summary>
		public Font( string name, float size ) : this( name, size, false, false )
		{
		}

		/// <summary>Creates a font with the style.</summary>
		public Font( string name, float size, bool bold, bool italic )
		{
			this.Name = name;
			this.Size = size;
			this.Bold = bold;
			this.Italic = italic;
		}

		/// <summary>Font name.</summary>
		public string Name { get; set; }
		/// <summary>Size in points.</summary>
		public float Size { get; set; }
		/// <summary>Bold face.</summary>
		public bool Bold { get; set; }
		/// <summary>Italic face.</summary>
		public bool Italic { get; set; }

		/// <summary>The key of the face, without the size.</summary>
		public ShortFontHashKey GetShortHashKey()
		{
			ShortFontHashKey key = new ShortFontHashKey();
			key.Name = this.Name;
			key.Bold = this.Bold;
			key.Italic = this.Italic;
			return key;
		}

		/// <summary>
		/// The font data: the stand-in draws with the standard PDF faces, so the data is the name of the
		/// standard face (Helvetica, Times or Courier family, with the style) that stands for this font.
		/// </summary>
		public Stream ToStream()
		{
			return new MemoryStream( System.Text.Encoding.ASCII.GetBytes( this.GetStandardFaceName() ) );
		}

		/// <summary>The standard PDF face that stands for this font.</summary>
		internal string GetStandardFaceName()
		{
			string name = ( this.Name ?? string.Empty ).ToLowerInvariant();
			if ( name.Contains( "courier" ) || name.Contains( "mono" ) || name.Contains( "consolas" ) )
				return this.Bold ? ( this.Italic ? "Courier-BoldOblique" : "Courier-Bold" ) : ( this.Italic ? "Courier-Oblique" : "Courier" );
			if ( name.Contains( "times" ) || name.Contains( "serif" ) && !name.Contains( "sans" ) || name.Contains( "georgia" ) )
				return this.Bold ? ( this.Italic ? "Times-BoldItalic" : "Times-Bold" ) : ( this.Italic ? "Times-Italic" : "Times-Roman" );
			return this.Bold ? ( this.Italic ? "Helvetica-BoldOblique" : "Helvetica-Bold" ) : ( this.Italic ? "Helvetica-Oblique" : "Helvetica" );
		}

		// Advance widths (thousandths of an em) of the standard Helvetica face, characters 32 to 126.
		private static readonly short[] HelveticaWidths = new short[]
		{
			278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
			556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
			1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
			667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
			333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
			556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584,
		};

		/// <summary>Width in points of the character at this font's size (Helvetica metrics; bold a little wider, monospaced faces 0.6 em).</summary>
		public float GetCharWidth( char ch )
		{
			if ( this.GetStandardFaceName().StartsWith( "Courier" ) )
				return 0.6f * this.Size;
			float em = ch >= 32 && ch <= 126 ? HelveticaWidths[ch - 32] / 1000f : ( char.IsUpper( ch ) ? 0.667f : 0.556f );
			if ( this.Bold )
				em *= 1.05f;
			return em * this.Size;
		}
	}
}
