// Stand-in for the missing rest of the control library: the dimensions a grid bag layout gave its items.
using System.Collections.Generic;

namespace Infragistics.Win.Layout
{
	/// <summary>The dimensions a grid bag layout gave its items, by item.</summary>
	public class GridBagLayoutItemDimensionsCollection
	{
		private readonly Dictionary<ILayoutItem, GridBagLayoutItemDimensions> items = new Dictionary<ILayoutItem, GridBagLayoutItemDimensions>();

		/// <summary>Row heights.</summary>
		public int[] RowHeights { get; internal set; }

		/// <summary>Column widths.</summary>
		public int[] ColumnWidths { get; internal set; }

		/// <summary>The dimensions of the item.</summary>
		public GridBagLayoutItemDimensions this[ILayoutItem item] { get { return this.items[item]; } }

		/// <summary>True if the item has dimensions.</summary>
		public bool Exists(ILayoutItem item) { return item != null && this.items.ContainsKey(item); }

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		internal void Add(ILayoutItem item, GridBagLayoutItemDimensions dims) { this.items[item] = dims; }
	}
}
