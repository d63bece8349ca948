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
	}
}
