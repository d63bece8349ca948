// Stand-in for the missing rest of the control library: the element that draws a tool's drop-down arrow.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The element that draws a tool's drop-down arrow: a filled triangle of its size and direction.</summary>
	public class ArrowUIElement : UIElement
	{
		/// <summary>The way the arrow points.</summary>
		public enum ArrowOrientation
		{
			/// <summary>Down.</summary>
			Down,
			/// <summary>Up.</summary>
			Up,
			/// <summary>Left.</summary>
			Left,
			/// <summary>Right.</summary>
			Right,
		}

		/// <summary>The size of the arrow.</summary>
		public enum ArrowSize
		{
			/// <summary>Small (5 pixels wide).</summary>
			Small,
			/// <summary>Normal (7 pixels wide).</summary>
			Normal,
			/// <summary>Large (9 pixels wide).</summary>
			Large,
			/// <summary>Extra large (11 pixels wide).</summary>
			ExtraLarge,
		}

		private readonly UltraToolbarsManager manager;
		private ArrowOrientation orientation;
		private ArrowSize size;
		private Bitmap image;

		/// <summary>Creates the arrow element.</summary>
		public ArrowUIElement(UIElement parent, UltraToolbarsManager manager, ArrowOrientation orientation, ArrowSize size) : base(parent)
		{
			this.manager = manager;
			this.Initialize(orientation, size);
		}

		/// <summary>Sets the direction and size (the image is made again when they change).</summary>
		public void Initialize(ArrowOrientation orientation, ArrowSize size)
		{
			if (this.image != null && (orientation != this.orientation || size != this.size))
			{
				this.image.Dispose();
				this.image = null;
			}
			this.orientation = orientation;
			this.size = size;
		}

		private int Width { get { return 5 + 2 * (int)this.size; } }

		/// <summary>The image of the arrow (a black triangle on transparent).</summary>
		public Image Image
		{
			get
			{
				if (this.image == null)
				{
					int w = this.Width, h = (w + 1) / 2;
					bool horizontal = this.orientation == ArrowOrientation.Up || this.orientation == ArrowOrientation.Down;
					this.image = horizontal ? new Bitmap(w, h) : new Bitmap(h, w);
					using (Graphics g = Graphics.FromImage(this.image))
						g.FillPolygon(Brushes.Black, this.Triangle(new Rectangle(Point.Empty, this.image.Size)));
				}
				return this.image;
			}
		}

		private Point[] Triangle(Rectangle r)
		{
			switch (this.orientation)
			{
				case ArrowOrientation.Up:
					return new[] { new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.Left + r.Width / 2, r.Top) };
				case ArrowOrientation.Left:
					return new[] { new Point(r.Right, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Top + r.Height / 2) };
				case ArrowOrientation.Right:
					return new[] { new Point(r.Left, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Top + r.Height / 2) };
				default:
					return new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Left + r.Width / 2, r.Bottom) };
			}
		}

		/// <summary>Draws the arrow centred in the element.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Image img = this.Image;
			Rectangle r = this.Rect;
			drawParams.Graphics.DrawImage(img, r.Left + (r.Width - img.Width) / 2, r.Top + (r.Height - img.Height) / 2, img.Width, img.Height);
		}
	}
}
