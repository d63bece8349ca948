// Stand-in for the missing rest of the control library: the drawing surface of the document engine.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// A drawing surface in points, origin at the top left: the current font, brush and pen are
	/// set first, then text and shapes are drawn with them.
	/// </summary>
	public interface IGraphics
	{
		/// <summary>Font of DrawString.</summary>
		Font Font { get; set; }
		/// <summary>Brush of DrawString and FillRectangle.</summary>
		Brush Brush { get; set; }
		/// <summary>Pen of lines and outlines.</summary>
		Pen Pen { get; set; }
		/// <summary>The current transformation.</summary>
		Matrix Transformation { get; }
		/// <summary>Width of the character in the current font.</summary>
		float GetCharWidth( char ch );
		/// <summary>Saves font, brush, pen and transformation.</summary>
		void SaveState();
		/// <summary>Restores the last saved state.</summary>
		void RestoreState();
		/// <summary>Moves the origin.</summary>
		void Translate( float dx, float dy );
		/// <summary>Draws the text with its top left corner at the point.</summary>
		void DrawString( float x, float y, string text );
		/// <summary>Draws a line with the pen.</summary>
		void DrawLine( float x1, float y1, float x2, float y2 );
		/// <summary>Outlines a rectangle with the pen.</summary>
		void DrawRectangle( float x, float y, float width, float height );
		/// <summary>Fills a rectangle with the brush.</summary>
		void FillRectangle( float x, float y, float width, float height );
		/// <summary>Draws the image into the rectangle.</summary>
		void DrawImage( Image image, float x, float y, float width, float height );
		/// <summary>Ends drawing; the output is complete.</summary>
		void Flush();
		/// <summary>Extra space between characters of DrawString.</summary>
		float CharSpacing { get; set; }
		/// <summary>Current text position.</summary>
		Point TextPosition { get; set; }
		/// <summary>Moves the text position right by the width (blank space in the text).</summary>
		void DrawSpacing( float width );
		FontMetrics FontMetrics { get; }
		void DrawString( string text );
		bool HyperlinkStarted { get; }
		void StartHyperlink( string reference );
		void StartHyperlink( int pageIndex, float x, float y );
		void EndHyperlink();
		void AddHyperlinkArea( float x, float y, float width, float height );
		void PauseHyperlink();
		void ResumeHyperlink();
		bool AlternateFill { get; set; }
		void SaveClip( float x, float y, float width, float height );
		void RestoreClip();
		void Transform( Matrix matrix );
		void DrawRectangle( float x, float y, float width, float height, PaintMode mode );
		void DrawRoundedRect( float x, float y, float width, float height, float cornerWidth, float cornerHeight, PaintMode mode );
		void DrawLines( Point[] points );
		void DrawPolygon( Point[] points, PaintMode mode );
		void DrawEllipse( float x, float y, float width, float height, PaintMode mode );
		void DrawArc( float x, float y, float width, float height, float startAngle, float sweepAngle, PaintMode mode );
		void DrawPie( float x, float y, float width, float height, float startAngle, float sweepAngle, PaintMode mode );
		void DrawChord( float x, float y, float width, float height, float startAngle, float sweepAngle, PaintMode mode );
		void DrawCurve( Point[] points, float tension );
		void DrawClosedCurve( Point[] points, float tension, PaintMode mode );
		void DrawBezier( float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4 );
		void DrawBeziers( Point[] points, PaintMode mode );
		void StartShape( PaintMode mode );
		void MoveTo( float x, float y );
		void LineTo( float x, float y );
		void CurveTo( float x1, float y1, float x2, float y2, float x3, float y3 );
		void ClosePath();
		void EndShape();
		void DrawImage( Image image, float x, float y, float width, float height, Color transparent, float opacity );
	}
}
