// Stand-in for the missing rest of the control library: the drawing surface of a PDF page.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>
	/// Turns drawing calls (points, origin top left) into PDF operators and keeps the fonts,
	/// images, transparency states and patterns the page uses.
	/// </summary>
	internal class PdfGraphics : Infragistics.Documents.Graphics.IGraphics
	{
		private PdfPage page;
		private StringBuilder ops = new StringBuilder();
		private Dictionary<string, string> fonts = new Dictionary<string, string>();
		private Dictionary<string, IObject> xobjects = new Dictionary<string, IObject>();
		private Dictionary<string, IObject> patterns = new Dictionary<string, IObject>();
		private Stack<object[]> states = new Stack<object[]>();
		private Matrix transformation = new Matrix();

		/// <summary>Creates the surface of the page.</summary>
		public PdfGraphics( PdfPage page )
		{
			this.page = page;
			this.Font = new Infragistics.Documents.Graphics.Font( "Helvetica", 12f );
			this.Brush = Infragistics.Documents.Graphics.Brushes.Black;
			this.Pen = Infragistics.Documents.Graphics.Pens.Black;
		}

		/// <summary>Font of DrawString.</summary>
		public Infragistics.Documents.Graphics.Font Font { get; set; }
		/// <summary>Brush.</summary>
		public Infragistics.Documents.Graphics.Brush Brush { get; set; }
		/// <summary>Pen.</summary>
		public Infragistics.Documents.Graphics.Pen Pen { get; set; }
		/// <summary>The current transformation.</summary>
		public Matrix Transformation { get { return this.transformation; } }

		/// <summary>Width of the character in the current font.</summary>
		public float GetCharWidth( char ch )
		{
			return this.Font.GetCharWidth( ch );
		}

		/// <summary>Saves the state.</summary>
		public void SaveState()
		{
			this.states.Push( new object[] { this.Font, this.Brush, this.Pen, this.transformation.Clone() } );
		}

		/// <summary>Restores the state.</summary>
		public void RestoreState()
		{
			object[] s = this.states.Pop();
			this.Font = (Infragistics.Documents.Graphics.Font)s[0];
			this.Brush = (Infragistics.Documents.Graphics.Brush)s[1];
			this.Pen = (Infragistics.Documents.Graphics.Pen)s[2];
			this.transformation = (Matrix)s[3];
		}

		/// <summary>Moves the origin.</summary>
		public void Translate( float dx, float dy )
		{
			this.transformation.Translate( dx, dy );
		}

		/// <summary>Draws the text, top left at the point.</summary>
		public void DrawString( float x, float y, string text )
		{
			if ( string.IsNullOrEmpty( text ) )
				return;
			Font pdfFont = this.page.Document.GetFont( this.Font, false, false );
			string name = "F" + pdfFont.Id.ToString( CultureInfo.InvariantCulture );
			this.fonts[name] = pdfFont.InternalName;
			this.SetFill( this.Brush );
			float size = this.Font.Size;
			this.ops.Append( "BT /" ).Append( name ).Append( ' ' ).Append( Writer.Num( size ) ).Append( " Tf " )
				.Append( Writer.Num( this.X( x, y ) ) ).Append( ' ' ).Append( Writer.Num( this.Y( x, y ) - size * 0.8f ) ).Append( " Td " )
				.Append( Writer.LiteralString( text ) ).Append( " Tj ET\n" );
		}

		/// <summary>Draws a line.</summary>
		public void DrawLine( float x1, float y1, float x2, float y2 )
		{
			this.SetStroke();
			this.ops.Append( P( this.X( x1, y1 ), this.Y( x1, y1 ) ) ).Append( " m " ).Append( P( this.X( x2, y2 ), this.Y( x2, y2 ) ) ).Append( " l S\n" );
		}

		/// <summary>Outlines a rectangle.</summary>
		public void DrawRectangle( float x, float y, float width, float height )
		{
			this.SetStroke();
			this.ops.Append( this.Rect( x, y, width, height ) ).Append( " re S\n" );
		}

		/// <summary>Fills a rectangle.</summary>
		public void FillRectangle( float x, float y, float width, float height )
		{
			this.SetFill( this.Brush );
			this.ops.Append( this.Rect( x, y, width, height ) ).Append( " re f\n" );
		}

		/// <summary>Draws the image into the rectangle.</summary>
		public void DrawImage( Infragistics.Documents.Graphics.Image image, float x, float y, float width, float height )
		{
			Image pdfImage = this.page.Document.GetImage( image );
			string name = "Im" + pdfImage.Id.ToString( CultureInfo.InvariantCulture );
			this.xobjects[name] = pdfImage;
			this.ops.Append( "q " ).Append( Writer.Num( width ) ).Append( " 0 0 " ).Append( Writer.Num( height ) ).Append( ' ' )
				.Append( P( this.X( x, y ), this.Y( x, y ) - height ) ).Append( " cm /" ).Append( name ).Append( " Do Q\n" );
		}

		/// <summary>Nothing is buffered beyond the operators; the content is complete.</summary>
		public void Flush()
		{
		}

		/// <summary>The page's operators.</summary>
		internal byte[] GetContent()
		{
			return Writer.Latin1( this.ops.ToString() );
		}

		/// <summary>The page's resource dictionary.</summary>
		internal string GetResources()
		{
			StringBuilder sb = new StringBuilder( "<< /ProcSet [/PDF /Text /ImageC]" );
			if ( this.fonts.Count > 0 )
			{
				sb.Append( " /Font <<" );
				foreach ( KeyValuePair<string, string> kv in this.fonts )
					sb.Append( " /" ).Append( kv.Key ).Append( " << /Type /Font /Subtype /Type1 /BaseFont /" ).Append( kv.Value ).Append( " /Encoding /WinAnsiEncoding >>" );
				sb.Append( " >>" );
			}
			AppendRefs( sb, "XObject", this.xobjects );
			AppendRefs( sb, "Pattern", this.patterns );
			return sb.Append( " >>" ).ToString();
		}

		private static void AppendRefs( StringBuilder sb, string kind, Dictionary<string, IObject> items )
		{
			if ( items.Count == 0 )
				return;
			sb.Append( " /" ).Append( kind ).Append( " <<" );
			foreach ( KeyValuePair<string, IObject> kv in items )
				sb.Append( " /" ).Append( kv.Key ).Append( ' ' ).Append( kv.Value.Id ).Append( " 0 R" );
			sb.Append( " >>" );
		}

		private void SetFill( Infragistics.Documents.Graphics.Brush brush )
		{
			Infragistics.Documents.Graphics.SolidColorBrush solid = brush as Infragistics.Documents.Graphics.SolidColorBrush;
			if ( solid != null || brush == null )
			{
				this.ops.Append( Rgb( solid == null ? Infragistics.Documents.Graphics.Colors.Black : solid.Color ) ).Append( " rg\n" );
				return;
			}
			Pattern pattern = this.page.Document.GetPattern( brush, this.page );
			string name = "P" + pattern.Id.ToString( CultureInfo.InvariantCulture );
			this.patterns[name] = pattern;
			this.ops.Append( "/Pattern cs /" ).Append( name ).Append( " scn\n" );
		}

		private void SetStroke()
		{
			this.ops.Append( Rgb( this.Pen.Color ) ).Append( " RG " ).Append( Writer.Num( this.Pen.Width ) ).Append( " w\n" );
		}

		private string Rect( float x, float y, float width, float height )
		{
			return P( this.X( x, y ), this.Y( x, y ) - height ) + " " + Writer.Num( width ) + " " + Writer.Num( height );
		}

		private float X( float x, float y )
		{
			float[] m = this.transformation.Elements;
			return m[0] * x + m[2] * y + m[4];
		}

		private float Y( float x, float y )
		{
			float[] m = this.transformation.Elements;
			return this.page.Height - ( m[1] * x + m[3] * y + m[5] );
		}

		private static string P( float x, float y )
		{
			return Writer.Num( x ) + " " + Writer.Num( y );
		}

		private static string Rgb( Infragistics.Documents.Graphics.Color c )
		{
			return Writer.Num( c.R / 255f ) + " " + Writer.Num( c.G / 255f ) + " " + Writer.Num( c.B / 255f );
		}

		/// <summary>Extra space between characters of DrawString.</summary>
		public float CharSpacing { get; set; }
		/// <summary>Current text position.</summary>
		public Infragistics.Documents.Graphics.Point TextPosition { get; set; }
		/// <summary>Moves the text position right by the width.</summary>
		public void DrawSpacing( float width )
		{
			Infragistics.Documents.Graphics.Point p = this.TextPosition ?? new Infragistics.Documents.Graphics.Point( 0f, 0f );
			this.TextPosition = new Infragistics.Documents.Graphics.Point( p.X + width, p.Y );
		}
	}
}
