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
			if ( this.linkAction != null )
			{
				float width = 0f;
				foreach ( char ch in text )
					width += this.GetCharWidth( ch );
				this.AddHyperlinkArea( x, y, width, size );
			}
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
			AppendRefs( sb, "ExtGState", this.extGStates );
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

		/// <summary>The vertical measures of the current font.</summary>
		public FontMetrics FontMetrics { get { return new FontMetrics( this.Font ); } }

		/// <summary>Draws the text at the text position and moves the position past it.</summary>
		public void DrawString( string text )
		{
			Infragistics.Documents.Graphics.Point p = this.TextPosition ?? new Infragistics.Documents.Graphics.Point( 0f, 0f );
			this.DrawString( p.X, p.Y, text );
			float width = 0f;
			foreach ( char ch in text ?? string.Empty )
				width += this.GetCharWidth( ch ) + this.CharSpacing;
			this.TextPosition = new Infragistics.Documents.Graphics.Point( p.X + width, p.Y );
		}

		private string linkAction;
		private List<string> annotations = new List<string>();

		/// <summary>True between StartHyperlink and EndHyperlink.</summary>
		public bool HyperlinkStarted { get { return this.linkAction != null; } }

		/// <summary>Starts a link to the address: areas added until EndHyperlink open it.</summary>
		public void StartHyperlink( string reference )
		{
			this.linkAction = "/A << /S /URI /URI " + Writer.LiteralString( reference ?? string.Empty ) + " >>";
		}

		/// <summary>Starts a link to a place (points from the top left) on the page of the index.</summary>
		public void StartHyperlink( int pageIndex, float x, float y )
		{
			PdfPageCollection pages = this.page.Document != null ? this.page.Document.Pages : null;
			if ( pages == null || pageIndex < 0 || pageIndex >= pages.Count )
			{
				this.linkAction = "/Border [0 0 0]";
				return;
			}
			PdfPage target = pages[pageIndex];
			this.linkAction = "/Dest [" + target.Id + " 0 R /XYZ " + Writer.Num( x ) + " " + Writer.Num( target.Height - y ) + " 0]";
		}

		/// <summary>Ends the link.</summary>
		public void EndHyperlink()
		{
			this.linkAction = null;
		}

		/// <summary>Makes the rectangle a clickable area of the current link.</summary>
		public void AddHyperlinkArea( float x, float y, float width, float height )
		{
			if ( this.linkAction == null )
				return;
			float x1 = this.X( x, y ), y1 = this.Y( x, y ), x2 = this.X( x + width, y + height ), y2 = this.Y( x + width, y + height );
			this.annotations.Add( "<< /Type /Annot /Subtype /Link /Border [0 0 0] /Rect [" + P( System.Math.Min( x1, x2 ), System.Math.Min( y1, y2 ) ) + " "
				+ P( System.Math.Max( x1, x2 ), System.Math.Max( y1, y2 ) ) + "] " + this.linkAction + " >>" );
		}

		/// <summary>The page's link annotations, or null when it has none.</summary>
		internal string GetAnnotations()
		{
			return this.annotations.Count == 0 ? null : "[" + string.Join( " ", this.annotations.ToArray() ) + "]";
		}

		/// <summary>Paints a rectangle.</summary>
		public void DrawRectangle( float x, float y, float width, float height, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Rectangle( this, x, y, width, height, mode ); }
		/// <summary>Paints a rectangle with rounded corners.</summary>
		public void DrawRoundedRect( float x, float y, float width, float height, float cornerWidth, float cornerHeight, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.RoundedRect( this, x, y, width, height, cornerWidth, cornerHeight, mode ); }
		/// <summary>Draws connected lines.</summary>
		public void DrawLines( Infragistics.Documents.Graphics.Point[] points ) { Infragistics.Documents.Graphics.ShapePath.Lines( this, points, false, Infragistics.Documents.Graphics.PaintMode.Stroke ); }
		/// <summary>Paints a polygon.</summary>
		public void DrawPolygon( Infragistics.Documents.Graphics.Point[] points, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Lines( this, points, true, mode ); }
		/// <summary>Paints an ellipse.</summary>
		public void DrawEllipse( float x, float y, float width, float height, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Ellipse( this, x, y, width, height, mode ); }
		/// <summary>Paints an arc.</summary>
		public void DrawArc( float x, float y, float width, float height, float startAngle, float sweepAngle, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Arc( this, x, y, width, height, startAngle, sweepAngle, false, false, mode ); }
		/// <summary>Paints a pie.</summary>
		public void DrawPie( float x, float y, float width, float height, float startAngle, float sweepAngle, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Arc( this, x, y, width, height, startAngle, sweepAngle, true, false, mode ); }
		/// <summary>Paints a chord.</summary>
		public void DrawChord( float x, float y, float width, float height, float startAngle, float sweepAngle, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Arc( this, x, y, width, height, startAngle, sweepAngle, false, true, mode ); }
		/// <summary>Draws a cardinal curve through the points.</summary>
		public void DrawCurve( Infragistics.Documents.Graphics.Point[] points, float tension ) { Infragistics.Documents.Graphics.ShapePath.Curve( this, points, tension, false, Infragistics.Documents.Graphics.PaintMode.Stroke ); }
		/// <summary>Paints a closed cardinal curve through the points.</summary>
		public void DrawClosedCurve( Infragistics.Documents.Graphics.Point[] points, float tension, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Curve( this, points, tension, true, mode ); }
		/// <summary>Draws a Bézier curve.</summary>
		public void DrawBezier( float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4 ) { Infragistics.Documents.Graphics.ShapePath.Beziers( this, new Infragistics.Documents.Graphics.Point[] { new Infragistics.Documents.Graphics.Point( x1, y1 ), new Infragistics.Documents.Graphics.Point( x2, y2 ), new Infragistics.Documents.Graphics.Point( x3, y3 ), new Infragistics.Documents.Graphics.Point( x4, y4 ) }, Infragistics.Documents.Graphics.PaintMode.Stroke ); }
		/// <summary>Paints Bézier segments.</summary>
		public void DrawBeziers( Infragistics.Documents.Graphics.Point[] points, Infragistics.Documents.Graphics.PaintMode mode ) { Infragistics.Documents.Graphics.ShapePath.Beziers( this, points, mode ); }
		/// <summary>Moves the origin and axes by the matrix.</summary>
		public void Transform( Infragistics.Documents.Graphics.Matrix matrix ) { this.transformation.Multiply( matrix, Infragistics.Documents.Graphics.MatrixOrder.Prepend ); }
		/// <summary>True to fill by the even-odd rule, false by the non-zero rule.</summary>
		public bool AlternateFill { get; set; }

		private Infragistics.Documents.Graphics.PaintMode pathMode;
		private string pausedLinkAction;
		private Dictionary<string, IObject> extGStates = new Dictionary<string, IObject>();

		/// <summary>Pauses the link: areas added until ResumeHyperlink are not clickable.</summary>
		public void PauseHyperlink()
		{
			this.pausedLinkAction = this.linkAction;
			this.linkAction = null;
		}

		/// <summary>Resumes the paused link.</summary>
		public void ResumeHyperlink()
		{
			if ( this.pausedLinkAction != null )
				this.linkAction = this.pausedLinkAction;
			this.pausedLinkAction = null;
		}

		/// <summary>Limits drawing to the rectangle until RestoreClip.</summary>
		public void SaveClip( float x, float y, float width, float height )
		{
			this.ops.Append( "q " ).Append( this.Rect( x, y, width, height ) ).Append( " re W n\n" );
		}

		/// <summary>Ends the last clipping.</summary>
		public void RestoreClip()
		{
			this.ops.Append( "Q\n" );
		}

		/// <summary>Starts a path painted as the mode says at EndShape.</summary>
		public void StartShape( Infragistics.Documents.Graphics.PaintMode mode )
		{
			this.pathMode = mode;
			if ( mode != Infragistics.Documents.Graphics.PaintMode.Fill )
				this.SetStroke();
			if ( mode != Infragistics.Documents.Graphics.PaintMode.Stroke )
				this.SetFill( this.Brush );
		}

		/// <summary>Starts a figure at the point.</summary>
		public void MoveTo( float x, float y ) { this.ops.Append( P( this.X( x, y ), this.Y( x, y ) ) ).Append( " m\n" ); }
		/// <summary>Adds a line to the point.</summary>
		public void LineTo( float x, float y ) { this.ops.Append( P( this.X( x, y ), this.Y( x, y ) ) ).Append( " l\n" ); }

		/// <summary>Adds a Bézier curve.</summary>
		public void CurveTo( float x1, float y1, float x2, float y2, float x3, float y3 )
		{
			this.ops.Append( P( this.X( x1, y1 ), this.Y( x1, y1 ) ) ).Append( ' ' ).Append( P( this.X( x2, y2 ), this.Y( x2, y2 ) ) ).Append( ' ' )
				.Append( P( this.X( x3, y3 ), this.Y( x3, y3 ) ) ).Append( " c\n" );
		}

		/// <summary>Closes the figure.</summary>
		public void ClosePath() { this.ops.Append( "h\n" ); }

		/// <summary>Fills and/or outlines the path.</summary>
		public void EndShape()
		{
			string even = this.AlternateFill ? "*" : "";
			switch ( this.pathMode )
			{
				case Infragistics.Documents.Graphics.PaintMode.Fill:
					this.ops.Append( "f" ).Append( even ).Append( '\n' );
					break;
				case Infragistics.Documents.Graphics.PaintMode.FillStroke:
					this.ops.Append( "B" ).Append( even ).Append( '\n' );
					break;
				default:
					this.ops.Append( "S\n" );
					break;
			}
		}

		/// <summary>Draws the image with the opacity (the transparent colour is not keyed out in the file).</summary>
		public void DrawImage( Infragistics.Documents.Graphics.Image image, float x, float y, float width, float height, Infragistics.Documents.Graphics.Color transparent, float opacity )
		{
			if ( opacity >= 1f )
			{
				this.DrawImage( image, x, y, width, height );
				return;
			}
			ExtGState state = this.page.Document.GetExtGState( 1f, opacity < 0f ? 0f : opacity );
			string name = "GS" + state.Id.ToString( CultureInfo.InvariantCulture );
			this.extGStates[name] = state;
			this.ops.Append( "q /" ).Append( name ).Append( " gs\n" );
			this.DrawImage( image, x, y, width, height );
			this.ops.Append( "Q\n" );
		}
	}
}
