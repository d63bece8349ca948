// Stand-in for the missing rest of the control library: a laid-out area of a report page.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>
	/// A laid-out rectangle of a page: its bounds (the margins lie outside them), and its scene (the
	/// client rectangle inside the borders and paddings that its content uses). A plain area draws
	/// its background and borders.
	/// </summary>
	internal class Area
	{
		private static readonly Infragistics.Documents.Report.Margins NoMargins = new Infragistics.Documents.Report.Margins();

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
		/// <summary>Paddings, or null.</summary>
		protected Paddings _paddings;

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
		/// <summary>Margins (outside the bounds), or null.</summary>
		public Infragistics.Documents.Report.Margins Margins { get; set; }
		/// <summary>The margins, zero ones when none are set.</summary>
		public Infragistics.Documents.Report.Margins MarginsResolved { get { return this.Margins ?? NoMargins; } }
		/// <summary>Paddings (inside the borders), or null.</summary>
		public Paddings Paddings { get { return _paddings; } set { _paddings = value; } }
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

		/// <summary>Clipping to the bounds; the stand-in graphics draw without clipping, so content that fits its area needs none.</summary>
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

		/// <summary>Draws each side of the borders along the bounds.</summary>
		public static void DrawBorders( IGraphics graphics, float x, float y, float width, float height, Borders borders )
		{
			if ( borders == null )
				return;
			DrawSide( graphics, borders.Left, x, y, x, y + height );
			DrawSide( graphics, borders.Right, x + width, y, x + width, y + height );
			DrawSide( graphics, borders.Top, x, y, x + width, y );
			DrawSide( graphics, borders.Bottom, x, y + height, x + width, y + height );
		}

		private static void DrawSide( IGraphics graphics, Border side, float x1, float y1, float x2, float y2 )
		{
			if ( side == null || side.Pen == null )
				return;
			graphics.Pen = side.Pen;
			graphics.DrawLine( x1, y1, x2, y2 );
		}

		/// <summary>Sets the scene to the bounds less half of each border pen and the paddings, relative to the area's top left.</summary>
		public virtual void ResetScene()
		{
			Paddings p = this.Paddings ?? new Paddings();
			float left = p.Left + HalfPen( _borders, _borders != null ? _borders.Left : null );
			float right = p.Right + HalfPen( _borders, _borders != null ? _borders.Right : null );
			float top = p.Top + HalfPen( _borders, _borders != null ? _borders.Top : null );
			float bottom = p.Bottom + HalfPen( _borders, _borders != null ? _borders.Bottom : null );
			_scene = new Scene( left, top, this.Width - left - right, this.Height - top - bottom );
		}

		private static float HalfPen( Borders borders, Border side )
		{
			return side != null && side.Pen != null ? side.Pen.Width / 2f : 0f;
		}

		/// <summary>Draws the background and the borders.</summary>
		public virtual void Draw( IGraphics graphics )
		{
			if ( this.Width <= 0f || this.Height <= 0f || _fake )
				return;
			Point p = this.ClientToView( 0f, 0f );
			DrawBackground( graphics, p.X, p.Y, this.Width, this.Height, _background );
			DrawBorders( graphics, p.X, p.Y, this.Width, this.Height, _borders );
		}
	}
}
