// Stand-in for the missing rest of the control library: a measuring surface that draws nothing.
using System.Collections.Generic;

namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A surface used while laying out: it measures text and keeps state, and draws nothing.
	/// </summary>
	public class VirtualGraphics : IGraphics
	{
		private Stack<object[]> states = new Stack<object[]>();
		private Matrix transformation = new Matrix();

		/// <summary>Creates the surface over the report's loaded fonts.</summary>
		public VirtualGraphics( Dictionary<FontHashKey, TTF.Font> fonts )
		{
			this.Font = new Font( "Helvetica", 12f );
			this.Brush = Brushes.Black;
			this.Pen = Pens.Black;
		}

		/// <summary>Font of DrawString.</summary>
		public Font Font { get; set; }
		/// <summary>Brush.</summary>
		public Brush Brush { get; set; }
		/// <summary>Pen.</summary>
		public Pen Pen { get; set; }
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
			this.Font = (Font)s[0];
			this.Brush = (Brush)s[1];
			this.Pen = (Pen)s[2];
			this.transformation = (Matrix)s[3];
		}

		/// <summary>Moves the origin.</summary>
		public void Translate( float dx, float dy )
		{
			this.transformation.Translate( dx, dy );
		}

		/// <summary>Draws nothing.</summary>
		public void DrawString( float x, float y, string text ) { }
		/// <summary>Draws nothing.</summary>
		public void DrawLine( float x1, float y1, float x2, float y2 ) { }
		/// <summary>Draws nothing.</summary>
		public void DrawRectangle( float x, float y, float width, float height ) { }
		/// <summary>Draws nothing.</summary>
		public void FillRectangle( float x, float y, float width, float height ) { }
		/// <summary>Draws nothing.</summary>
		public void DrawImage( Image image, float x, float y, float width, float height ) { }
		/// <summary>Nothing to end.</summary>
		public void Flush() { }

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

		/// <summary>True between StartHyperlink and EndHyperlink.</summary>
		public bool HyperlinkStarted { get; private set; }
		/// <summary>Starts a link to the address; a measuring surface has nothing to click.</summary>
		public void StartHyperlink( string reference ) { this.HyperlinkStarted = true; }
		/// <summary>Starts a link to a place on a page; a measuring surface has nothing to click.</summary>
		public void StartHyperlink( int pageIndex, float x, float y ) { this.HyperlinkStarted = true; }
		/// <summary>Ends the link.</summary>
		public void EndHyperlink() { this.HyperlinkStarted = false; }
		/// <summary>An area of the link; a measuring surface has nothing to click.</summary>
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

		/// <summary>Pauses the link; a measuring surface has nothing to click.</summary>
		public void PauseHyperlink() { }
		/// <summary>Resumes the link.</summary>
		public void ResumeHyperlink() { }
		/// <summary>Clipping; a measuring surface draws nothing.</summary>
		public void SaveClip( float x, float y, float width, float height ) { }
		/// <summary>Ends the clipping.</summary>
		public void RestoreClip() { }
		/// <summary>Starts a path; a measuring surface draws nothing.</summary>
		public void StartShape( PaintMode mode ) { }
		/// <summary>Starts a figure.</summary>
		public void MoveTo( float x, float y ) { }
		/// <summary>Adds a line.</summary>
		public void LineTo( float x, float y ) { }
		/// <summary>Adds a Bézier curve.</summary>
		public void CurveTo( float x1, float y1, float x2, float y2, float x3, float y3 ) { }
		/// <summary>Closes the figure.</summary>
		public void ClosePath() { }
		/// <summary>Paints the path.</summary>
		public void EndShape() { }
		/// <summary>Draws an image; a measuring surface draws nothing.</summary>
		public void DrawImage( Image image, float x, float y, float width, float height, Color transparent, float opacity ) { }
	}
}
