// Stand-in for the missing rest of the control library: the cell and rectangle a grid bag layout gave an item.
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>The cell and rectangle a grid bag layout gave an item.</summary>
	public class GridBagLayoutItemDimensions
	{
		/// <summary>Creates the dimensions.</summary>
		public GridBagLayoutItemDimensions(int originX, int originY, int spanX, int spanY, Rectangle bounds)
		{
			this.OriginX = originX; this.OriginY = originY; this.SpanX = spanX; this.SpanY = spanY; this.Bounds = bounds;
		}

		/// <summary>The column.</summary>
		public int OriginX { get; private set; }
		/// <summary>The row.</summary>
		public int OriginY { get; private set; }
		/// <summary>The columns spanned.</summary>
		public int SpanX { get; private set; }
		/// <summary>The rows spanned.</summary>
		public int SpanY { get; private set; }
		/// <summary>The rectangle.</summary>
		public Rectangle Bounds { get; private set; }
	}
}
