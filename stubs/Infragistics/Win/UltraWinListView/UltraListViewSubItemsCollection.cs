// Stand-in for the missing rest of the control library: the sub-items of a list view item, by column key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The sub-items of an item, by column key or index.</summary>
	public class UltraListViewSubItemsCollection : IEnumerable
	{
		private readonly UltraListViewItem item;
		private readonly Dictionary<string, UltraListViewSubItem> byKey = new Dictionary<string, UltraListViewSubItem>(StringComparer.OrdinalIgnoreCase);

		internal UltraListViewSubItemsCollection(UltraListViewItem item) { this.item = item; }

		/// <summary>Gets the sub-item of the column with a key.</summary>
		public UltraListViewSubItem this[string key]
		{
			get
			{
				UltraListViewSubItem sub;
				if (!this.byKey.TryGetValue(key, out sub))
				{
					sub = new UltraListViewSubItem(this.item, key);
					this.byKey[key] = sub;
				}
				return sub;
			}
		}

		/// <summary>Gets the sub-item of the column at an index of the list view's sub-item columns.</summary>
		public UltraListViewSubItem this[int index]
		{
			get
			{
				UltraListView view = this.item.Control;
				if (view != null && index < view.SubItemColumns.Count)
					return this[view.SubItemColumns[index].Key];
				return this["#" + index];
			}
		}

		/// <summary>Gets the number of sub-items with a value.</summary>
		public int Count { get { return this.byKey.Count; } }

		/// <summary>Enumerates the sub-items.</summary>
		public IEnumerator GetEnumerator() { return this.byKey.Values.GetEnumerator(); }
	}
}
