// Stand-in for the missing rest of the control library: the selected (or checked) items of the list view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The selected (or checked) items of a list view; adding selects an item.</summary>
	public class UltraListViewSelectedItemsCollection : IEnumerable
	{
		private readonly UltraListView owner;
		private readonly bool checkedItems;
		private readonly List<UltraListViewItem> snapshot;

		internal UltraListViewSelectedItemsCollection(UltraListView owner, bool checkedItems)
		{
			this.owner = owner;
			this.checkedItems = checkedItems;
		}

		/// <summary>Creates a fixed list of items (as event data).</summary>
		internal UltraListViewSelectedItemsCollection(IEnumerable<UltraListViewItem> items)
		{
			this.snapshot = new List<UltraListViewItem>(items);
		}

		private IList Items
		{
			get
			{
				if (this.snapshot != null)
					return this.snapshot;
				// Before the list has a window the base list counts no selection; its items know theirs.
				if (!this.checkedItems && !this.owner.IsHandleCreated)
				{
					ArrayList selected = new ArrayList();
					foreach (UltraListViewItem item in this.owner.Items)
						if (item.Selected)
							selected.Add(item);
					return selected;
				}
				return this.checkedItems ? (IList)this.owner.CheckedItemsBase : this.owner.SelectedItemsBase;
			}
		}

		/// <summary>Gets the number of items.</summary>
		public int Count { get { return this.Items.Count; } }

		/// <summary>Gets the item at an index.</summary>
		public UltraListViewItem this[int index] { get { return (UltraListViewItem)this.Items[index]; } }

		/// <summary>Gets the first item, or null.</summary>
		public UltraListViewItem First { get { return this.Count > 0 ? this[0] : null; } }

		/// <summary>Gets the last item, or null.</summary>
		public UltraListViewItem Last { get { return this.Count > 0 ? this[this.Count - 1] : null; } }

		/// <summary>Whether an item with the key is in the collection.</summary>
		public bool Exists(string key)
		{
			foreach (UltraListViewItem item in this.Items)
				if (string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		/// <summary>Whether the collection holds an item.</summary>
		public bool Contains(UltraListViewItem item) { return this.Items.Contains(item); }

		/// <summary>Selects (or checks) an item.</summary>
		public void Add(UltraListViewItem item)
		{
			if (item == null)
				return;
			if (this.checkedItems)
				item.Checked = true;
			else
			{
				// A single-selection list keeps one item; before it has a window only the items know theirs.
				if (!this.owner.MultiSelect)
					foreach (ListViewItem selected in new ArrayList(this.Items))
						if (selected != item)
							selected.Selected = false;
				item.Selected = true;
			}
		}

		/// <summary>Selects (or checks) items.</summary>
		public void AddRange(UltraListViewItem[] items)
		{
			foreach (UltraListViewItem item in items)
				this.Add(item);
		}

		/// <summary>Unselects (or unchecks) an item.</summary>
		public void Remove(UltraListViewItem item)
		{
			if (this.checkedItems)
				item.Checked = false;
			else
				item.Selected = false;
		}

		/// <summary>Unselects (or unchecks) all items.</summary>
		public void Clear()
		{
			if (this.checkedItems)
			{
				foreach (ListViewItem item in new ArrayList(this.owner.CheckedItemsBase))
					item.Checked = false;
			}
			else
				this.owner.SelectedItemsBase.Clear();
		}

		/// <summary>Enumerates the items.</summary>
		public IEnumerator GetEnumerator() { return new ArrayList(this.Items).GetEnumerator(); }
	}
}
