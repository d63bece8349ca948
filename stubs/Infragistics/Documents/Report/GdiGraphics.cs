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
	}
}
