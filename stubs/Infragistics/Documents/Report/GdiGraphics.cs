// Stand-in for the missing rest of the control library: draws report pages on a screen or printer surface.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Documents.Report
{
	/// <summary>Draws report content (points) on a System.Drawing surface.</summary>
	internal class GdiGraphics : Infragistics.Documents.Graphics.IGraphics
	{
		private System.Drawing.Graphics g;
		private Stack<object[]> states = new Stack<object[]>();
		private Infragistics.Documents.Graphics.Matrix transformation = new Infragistics.Documents.Graphics.Matrix();

		/// <summary>Creates the surface over the drawing surface (its unit should be points).</summary>
		public GdiGraphics( System.Drawing.Graphics g )
		{
			this.g = g;
			this.Font = new Infragistics.Documents.Graphics.Font( "Helvetica", 12f );
			this.Brush = Infragistics.Documents.Graphics.Brushes.Black;
			this.Pen = Infragistics.Documents.Graphics.Pens.Black;
		}

		/// <summary>Font.</summary>
		public Infragistics.Documents.Graphics.Font Font { get; set; }
		/// <summary>Brush.</summary>
		public Infragistics.Documents.Graphics.Brush Brush { get; set; }
		/// <summary>Pen.</summary>
		public Infragistics.Documents.Graphics.Pen Pen { get; set; }
		/// <summary>The current transformation.</summary>
		public Infragistics.Documents.Graphics.Matrix Transformation { get { return this.transformation; } }

		/// <summary>Width of the character.</summary>
		public float GetCharWidth( char ch ) { return this.Font.GetCharWidth( ch ); }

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
			this.transformation = (Infragistics.Documents.Graphics.Matrix)s[3];
		}

		/// <summary>Moves the origin.</summary>
		public void Translate( float dx, float dy ) { this.transformation.Translate( dx, dy ); }

		/// <summary>Draws the text.</summary>
		public void DrawString( float x, float y, string text )
		{
			FontStyle style = ( this.Font.Bold ? FontStyle.Bold : FontStyle.Regular ) | ( this.Font.Italic ? FontStyle.Italic : FontStyle.Regular );
			using ( System.Drawing.Font font = new System.Drawing.Font( this.Font.Name, this.Font.Size, style, GraphicsUnit.Point ) )
			using ( SolidBrush brush = new SolidBrush( ToColor( this.Brush ) ) )
				this.g.DrawString( text, font, brush, this.X( x, y ), this.Y( x, y ) );
		}

		/// <summary>Draws a line.</summary>
		public void DrawLine( float x1, float y1, float x2, float y2 )
		{
			using ( System.Drawing.Pen pen = this.MakePen() )
				this.g.DrawLine( pen, this.X( x1, y1 ), this.Y( x1, y1 ), this.X( x2, y2 ), this.Y( x2, y2 ) );
		}

		/// <summary>Outlines a rectangle.</summary>
		public void DrawRectangle( float x, float y, float width, float height )
		{
			using ( System.Drawing.Pen pen = this.MakePen() )
				this.g.DrawRectangle( pen, this.X( x, y ), this.Y( x, y ), width, height );
		}

		/// <summary>Fills a rectangle.</summary>
		public void FillRectangle( float x, float y, float width, float height )
		{
			using ( SolidBrush brush = new SolidBrush( ToColor( this.Brush ) ) )
				this.g.FillRectangle( brush, this.X( x, y ), this.Y( x, y ), width, height );
		}

		/// <summary>Draws the image.</summary>
		public void DrawImage( Infragistics.Documents.Graphics.Image image, float x, float y, float width, float height )
		{
			this.g.DrawImage( image.Bitmap, this.X( x, y ), this.Y( x, y ), width, height );
		}

		/// <summary>Nothing is buffered.</summary>
		public void Flush() { }

		private System.Drawing.Pen MakePen()
		{
			Infragistics.Documents.Graphics.Color c = this.Pen.Color;
			return new System.Drawing.Pen( System.Drawing.Color.FromArgb( c.R, c.G, c.B ), this.Pen.Width );
		}

		private static System.Drawing.Color ToColor( Infragistics.Documents.Graphics.Brush brush )
		{
			Infragistics.Documents.Graphics.SolidColorBrush solid = brush as Infragistics.Documents.Graphics.SolidColorBrush;
			if ( solid == null )
				return System.Drawing.Color.Black;
			return System.Drawing.Color.FromArgb( solid.Color.R, solid.Color.G, solid.Color.B );
		}

		private float X( float x, float y )
		{
			float[] m = this.transformation.Elements;
			return m[0] * x + m[2] * y + m[4];
		}

		private float Y( float x, float y )
		{
			float[] m = this.transformation.Elements;
			return m[1] * x + m[3] * y + m[5];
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
		public Infragistics.Documents.Graphics.FontMetrics FontMetrics { get { return new Infragistics.Documents.Graphics.FontMetrics( this.Font ); } }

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

		/// <summary>True between StartHyperlink and EndHyperlink.</summary>
		public bool HyperlinkStarted { get; private set; }
		/// <summary>Starts a link to the address; paper has nothing to click.</summary>
		public void StartHyperlink( string reference ) { this.HyperlinkStarted = true; }
		/// <summary>Starts a link to a place on a page; paper has nothing to click.</summary>
		public void StartHyperlink( int pageIndex, float x, float y ) { this.HyperlinkStarted = true; }
		/// <summary>Ends the link.</summary>
		public void EndHyperlink() { this.HyperlinkStarted = false; }
		/// <summary>An area of the link; paper has nothing to click.</summary>
		public void AddHyperlinkArea( float x, float y, float width, float height ) { }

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

		private System.Drawing.Drawing2D.GraphicsPath path;
		private Infragistics.Documents.Graphics.PaintMode pathMode;
		private PointF pathPoint;
		private System.Collections.Generic.Stack<System.Drawing.Region> clips = new System.Collections.Generic.Stack<System.Drawing.Region>();

		/// <summary>Pauses the link; paper has nothing to click.</summary>
		public void PauseHyperlink() { }
		/// <summary>Resumes the link.</summary>
		public void ResumeHyperlink() { }

		/// <summary>Limits drawing to the rectangle until RestoreClip.</summary>
		public void SaveClip( float x, float y, float width, float height )
		{
			this.clips.Push( this.g.Clip );
			this.g.SetClip( new RectangleF( this.X( x, y ), this.Y( x, y ), width, height ), System.Drawing.Drawing2D.CombineMode.Intersect );
		}

		/// <summary>Ends the last clipping.</summary>
		public void RestoreClip()
		{
			if ( this.clips.Count > 0 )
				this.g.Clip = this.clips.Pop();
		}

		/// <summary>Starts a path painted as the mode says at EndShape.</summary>
		public void StartShape( Infragistics.Documents.Graphics.PaintMode mode )
		{
			this.path = new System.Drawing.Drawing2D.GraphicsPath( this.AlternateFill ? System.Drawing.Drawing2D.FillMode.Alternate : System.Drawing.Drawing2D.FillMode.Winding );
			this.pathMode = mode;
		}

		/// <summary>Starts a figure at the point.</summary>
		public void MoveTo( float x, float y )
		{
			this.path.StartFigure();
			this.pathPoint = new PointF( this.X( x, y ), this.Y( x, y ) );
		}

		/// <summary>Adds a line to the point.</summary>
		public void LineTo( float x, float y )
		{
			PointF p = new PointF( this.X( x, y ), this.Y( x, y ) );
			this.path.AddLine( this.pathPoint, p );
			this.pathPoint = p;
		}

		/// <summary>Adds a Bézier curve to the last point.</summary>
		public void CurveTo( float x1, float y1, float x2, float y2, float x3, float y3 )
		{
			PointF p = new PointF( this.X( x3, y3 ), this.Y( x3, y3 ) );
			this.path.AddBezier( this.pathPoint, new PointF( this.X( x1, y1 ), this.Y( x1, y1 ) ), new PointF( this.X( x2, y2 ), this.Y( x2, y2 ) ), p );
			this.pathPoint = p;
		}

		/// <summary>Closes the figure.</summary>
		public void ClosePath() { this.path.CloseFigure(); }

		/// <summary>Fills and/or outlines the path.</summary>
		public void EndShape()
		{
			if ( this.pathMode != Infragistics.Documents.Graphics.PaintMode.Stroke )
				using ( SolidBrush brush = new SolidBrush( ToColor( this.Brush ) ) )
					this.g.FillPath( brush, this.path );
			if ( this.pathMode != Infragistics.Documents.Graphics.PaintMode.Fill )
				using ( System.Drawing.Pen pen = this.MakePen() )
					this.g.DrawPath( pen, this.path );
			this.path.Dispose();
			this.path = null;
		}

		/// <summary>Draws the image with the colour left out (when given) and the opacity.</summary>
		public void DrawImage( Infragistics.Documents.Graphics.Image image, float x, float y, float width, float height, Infragistics.Documents.Graphics.Color transparent, float opacity )
		{
			using ( System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes() )
			{
				if ( transparent != null )
				{
					System.Drawing.Color key = System.Drawing.Color.FromArgb( transparent.R, transparent.G, transparent.B );
					attributes.SetColorKey( key, key );
				}
				System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
				matrix.Matrix33 = opacity;
				attributes.SetColorMatrix( matrix );
				RectangleF r = new RectangleF( this.X( x, y ), this.Y( x, y ), width, height );
				this.g.DrawImage( image.Bitmap, new System.Drawing.PointF[] { r.Location, new PointF( r.Right, r.Top ), new PointF( r.Left, r.Bottom ) },
					new RectangleF( 0, 0, image.Bitmap.Width, image.Bitmap.Height ), GraphicsUnit.Pixel, attributes );
			}
		}
	}
}
