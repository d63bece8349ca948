// Stand-in for the missing rest of the control library: a laid-out area of a report page.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>
	/// A laid-out rectangle of a page: its bounds, its margins, and its scene (the client rectangle
	/// inside the margins that its content uses).
	/// </summary>
	internal abstract class Area
	{
		/// <summary>The client rectangle, relative to the area's top left.</summary>
		protected Scene _scene = new Scene( 0f, 0f, 0f, 0f );
		/// <summary>Width.</summary>
		protected float _width;
		/// <summary>Height.</summary>
		protected float _height;
		/// <summary>True when the area draws only its content (no clip, background, borders).</summary>
		protected bool _fake;
		/// <summary>True when the area is marked empty.</summary>
		protected bool _empty;
		/// <summary>Borders, or null.</summary>
		protected Borders _borders;
		/// <summary>Background, or null.</summary>
		protected Background _background;

		/// <summary>The area holding this one.</summary>
		public Area Parent { get; set; }
		/// <summary>Left, relative to the parent's top left (page points when there is no parent).</summary>
		public float Left { get; set; }
		/// <summary>Top, relative to the parent's top left (page points when there is no parent).</summary>
		public float Top { get; set; }
		/// <summary>Width.</summary>
		public float Width { get { return _width; } set { _width = value; } }
		/// <summary>Height.</summary>
		public float Height { get { return _height; } set { _height = value; } }
		/// <summary>Margins, or null.</summary>
		public Margins Margins { get; set; }
		/// <summary>Rotation in degrees.</summary>
		public float RotationAngle { get; set; }

		/// <summary>The client rectangle.</summary>
		public Scene Scene { get { return _scene; } set { _scene = value; } }
		/// <summary>Borders, or null.</summary>
		public Borders Borders { get { return _borders; } set { _borders = value; } }
		/// <summary>Background, or null.</summary>
		public Background Background { get { return _background; } set { _background = value; } }
		/// <summary>Draws only the content when true.</summary>
		public bool Fake { get { return _fake; } set { _fake = value; } }

		/// <summary>True when the area has nothing to draw.</summary>
		public virtual bool Empty { get { return _empty; } set { _empty = value; } }

		/// <summary>The view (page) point of a point given relative to this area's top left; Left and Top are relative to the parent's top left.</summary>
		public Point ClientToView( float x, float y )
		{
			return this.Parent == null ? new Point( this.Left + x, this.Top + y ) : this.Parent.ClientToView( this.Left + x, this.Top + y );
		}

		/// <summary>Clipping to the bounds; the stand-in graphics draw without clipping, so nothing is done.</summary>
		public static void ClipBounds( IGraphics graphics, float x, float y, float width, float height, Borders borders )
		{
		}

		/// <summary>Fills the bounds with the background's brush.</summary>
		public static void DrawBackground( IGraphics graphics, float x, float y, float width, float height, Background background )
		{
			if ( background == null || background.Brush == null )
				return;
			graphics.Brush = background.Brush;
			graphics.FillRectangle( x, y, width, height );
		}

		/// <summary>Draws the borders round the bounds.</summary>
		public static void DrawBorders( IGraphics graphics, float x, float y, float width, float height, Borders borders )
		{
			if ( borders == null || borders.Pen == null )
				return;
			graphics.Pen = borders.Pen;
			graphics.DrawRectangle( x, y, width, height );
		}

		/// <summary>Sets the scene to the bounds less the margins, relative to the area's top left.</summary>
		public virtual void ResetScene()
		{
			Margins m = this.Margins ?? new Margins();
			_scene = new Scene( m.Left, m.Top, this.Width - m.Left - m.Right, this.Height - m.Top - m.Bottom );
		}

		/// <summary>Draws the area.</summary>
		public abstract void Draw( IGraphics graphics );
	}
}
