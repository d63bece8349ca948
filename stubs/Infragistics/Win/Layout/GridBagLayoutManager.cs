// Stand-in for the missing rest of the control library: places items in a grid of cells by their constraints.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>
	/// Places items in a grid of cells: each item has a <see cref="GridBagConstraint"/> (cell, span, weights, fill, insets);
	/// columns and rows take the largest preferred size of their items and share extra space by weight.
	/// </summary>
	public class GridBagLayoutManager : LayoutManagerBase
	{
		private readonly Dictionary<ILayoutItem, GridBagConstraint> constraints = new Dictionary<ILayoutItem, GridBagConstraint>();
		private int[] columnWidths = new int[0];
		private int[] rowHeights = new int[0];

		/// <summary>The column widths of the last layout.</summary>
		public int[] ColumnWidths { get { return this.columnWidths; } }

		/// <summary>The row heights of the last layout.</summary>
		public int[] RowHeights { get { return this.rowHeights; } }

		/// <summary>Sets the constraint of an item (and adds the item).</summary>
		public void SetConstraint(ILayoutItem item, GridBagConstraint constraint)
		{
			if (!this.LayoutItems.Contains(item))
				this.LayoutItems.Add(item);
			this.constraints[item] = constraint;
		}

		/// <summary>The constraint of an item.</summary>
		public GridBagConstraint GetConstraint(ILayoutItem item)
		{
			GridBagConstraint c;
			if (item != null && this.constraints.TryGetValue(item, out c))
				return c;
			object added = this.LayoutItems.GetConstraint(item);
			c = added as GridBagConstraint;
			if (c != null)
				return c;
			IGridBagConstraint provider = (added ?? item) as IGridBagConstraint;
			return provider != null ? provider.GridBagConstraint : new GridBagConstraint();
		}

		/// <summary>The cells and rectangles of the items within the container.</summary>
		public GridBagLayoutItemDimensionsCollection GetLayoutItemDimensions(ILayoutContainer container, object containerContext)
		{
			Rectangle bounds = container != null ? container.GetBounds(containerContext) : Rectangle.Empty;
			List<ILayoutItem> items = new List<ILayoutItem>();
			List<int[]> cells = new List<int[]>();
			int x = 0, y = 0, cols = 0, rows = 0;
			foreach (ILayoutItem item in this.LayoutItems)
			{
				if (item == null || !item.IsVisible)
					continue;
				GridBagConstraint c = this.GetConstraint(item);
				int ox = c.OriginX >= 0 ? c.OriginX : x, oy = c.OriginY >= 0 ? c.OriginY : y;
				int sx = Math.Max(1, c.SpanX), sy = Math.Max(1, c.SpanY);
				x = ox + sx; y = oy;
				cols = Math.Max(cols, ox + sx); rows = Math.Max(rows, oy + sy);
				items.Add(item);
				cells.Add(new int[] { ox, oy, sx, sy });
			}
			int[] widths = new int[cols], heights = new int[rows];
			float[] wx = new float[cols], wy = new float[rows];
			for (int i = 0; i < items.Count; i++)
			{
				int[] cell = cells[i];
				GridBagConstraint c = this.GetConstraint(items[i]);
				Size pref = items[i].PreferredSize;
				int w = (pref.Width + c.Insets.Left + c.Insets.Right + cell[2] - 1) / cell[2];
				int h = (pref.Height + c.Insets.Top + c.Insets.Bottom + cell[3] - 1) / cell[3];
				for (int cx = cell[0]; cx < cell[0] + cell[2]; cx++) { widths[cx] = Math.Max(widths[cx], w); wx[cx] = Math.Max(wx[cx], c.WeightX); }
				for (int cy = cell[1]; cy < cell[1] + cell[3]; cy++) { heights[cy] = Math.Max(heights[cy], h); wy[cy] = Math.Max(wy[cy], c.WeightY); }
			}
			Share(widths, wx, bounds.Width);
			Share(heights, wy, bounds.Height);
			this.columnWidths = widths;
			this.rowHeights = heights;
			GridBagLayoutItemDimensionsCollection result = new GridBagLayoutItemDimensionsCollection();
			result.ColumnWidths = widths;
			result.RowHeights = heights;
			for (int i = 0; i < items.Count; i++)
			{
				int[] cell = cells[i];
				GridBagConstraint c = this.GetConstraint(items[i]);
				int left = bounds.X + Sum(widths, 0, cell[0]), top = bounds.Y + Sum(heights, 0, cell[1]);
				Rectangle r = new Rectangle(left, top, Sum(widths, cell[0], cell[2]), Sum(heights, cell[1], cell[3]));
				r = new Rectangle(r.X + c.Insets.Left, r.Y + c.Insets.Top, Math.Max(0, r.Width - c.Insets.Left - c.Insets.Right), Math.Max(0, r.Height - c.Insets.Top - c.Insets.Bottom));
				Size pref = items[i].PreferredSize;
				if (c.Fill == FillType.None || c.Fill == FillType.Vertical) r.Width = Math.Min(r.Width, pref.Width);
				if (c.Fill == FillType.None || c.Fill == FillType.Horizontal) r.Height = Math.Min(r.Height, pref.Height);
				result.Add(items[i], new GridBagLayoutItemDimensions(cell[0], cell[1], cell[2], cell[3], r));
			}
			return result;
		}

		/// <summary>Places the items in the container.</summary>
		public override void LayoutContainer(ILayoutContainer container, object containerContext)
		{
			GridBagLayoutItemDimensionsCollection dims = this.GetLayoutItemDimensions(container, containerContext);
			foreach (ILayoutItem item in this.LayoutItems)
			{
				if (dims.Exists(item))
					container.PositionItem(item, dims[item].Bounds, containerContext);
			}
		}

		/// <summary>The smallest size the items need together.</summary>
		public Size CalculateMinimumSize(ILayoutContainer container, object containerContext)
		{
			return this.CalculatePreferredSize(container, containerContext);
		}

		/// <summary>The size the items would like together.</summary>
		public override Size CalculatePreferredSize(ILayoutContainer container, object containerContext)
		{
			GridBagLayoutItemDimensionsCollection dims = this.GetLayoutItemDimensions(null, containerContext);
			return new Size(Sum(dims.ColumnWidths, 0, dims.ColumnWidths.Length), Sum(dims.RowHeights, 0, dims.RowHeights.Length));
		}

		private static int Sum(int[] values, int start, int count)
		{
			int total = 0;
			for (int i = start; i < start + count && i < values.Length; i++)
				total += values[i];
			return total;
		}

		private static void Share(int[] sizes, float[] weights, int available)
		{
			int extra = available - Sum(sizes, 0, sizes.Length);
			float totalWeight = 0;
			foreach (float w in weights) totalWeight += w;
			if (extra <= 0 || totalWeight <= 0)
				return;
			for (int i = 0; i < sizes.Length; i++)
				sizes[i] += (int)(extra * weights[i] / totalWeight);
		}
	}
}
