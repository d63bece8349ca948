// Stand-in for the missing rest of the control library: the items of the list view.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The items of a list view, by index or key.</summary>
	public class UltraListViewItemsCollection : IEnumerable
	{
		private readonly UltraListView owner;

		/// <summary>The hidden items: taken off the list, still found by their keys.</summary>
		private readonly System.Collections.Generic.List<UltraListViewItem> hidden = new System.Collections.Generic.List<UltraListViewItem>();

		internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }

		private ListView.ListViewItemCollection Base { get { return this.owner.BaseItems; } }

		/// <summary>Gets the number of items.</summary>
		public int Count { get { return this.Base.Count; } }

		/// <summary>Gets the item at an index.</summary>
		public UltraListViewItem this[int index] { get { return (UltraListViewItem)this.Base[index]; } }

		/// <summary>Gets the item with a key (a hidden one too), or null.</summary>
		public UltraListViewItem this[string key] { get { return (UltraListViewItem)this.Base[key] ?? this.hidden.Find(item => item.Key == key); } }

		/// <summary>Gets all the items.</summary>
		public object[] All
		{
			get
			{
				object[] all = new object[this.Count];
				this.Base.CopyTo(all, 0);
				return all;
			}
		}

		/// <summary>Whether an item with the key exists (a hidden one too).</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Adds an item with a key and a value.</summary>
		public UltraListViewItem Add(string key, object value)
		{
			UltraListViewItem item = new UltraListViewItem(value);
			item.Key = key;
			this.Add(item);
			return item;
		}

		/// <summary>Adds an item with a key (and the key as its value).</summary>
		public UltraListViewItem Add(string key)
		{
			return this.Add(key, key);
		}

		/// <summary>Adds an item.</summary>
		public UltraListViewItem Add(UltraListViewItem item)
		{
			this.Base.Add(item);
			this.owner.OnItemAdded(item);
			return item;
		}

		/// <summary>Adds items.</summary>
		public void AddRange(UltraListViewItem[] items)
		{
			this.owner.BeginUpdate();
			foreach (UltraListViewItem item in items)
				this.Add(item);
			this.owner.EndUpdate();
		}

		/// <summary>Inserts an item.</summary>
		public UltraListViewItem Insert(int index, UltraListViewItem item)
		{
			this.Base.Insert(index, item);
			this.owner.OnItemAdded(item);
			return item;
		}

		/// <summary>Inserts an item with a key and a value.</summary>
		public UltraListViewItem Insert(int index, string key, object value)
		{
			UltraListViewItem item = new UltraListViewItem(value);
			item.Key = key;
			return this.Insert(index, item);
		}

		/// <summary>Removes an item.</summary>
		public void Remove(UltraListViewItem item)
		{
			if (item != null)
				this.Base.Remove(item);
			this.hidden.Remove(item);
		}

		/// <summary>Takes a hidden item off the list; it stays in the items, found by its key.</summary>
		internal void Hide(UltraListViewItem item)
		{
			this.Base.Remove(item);
			this.hidden.Add(item);
		}

		/// <summary>Removes the item at an index.</summary>
		public void RemoveAt(int index) { this.Base.RemoveAt(index); }

		/// <summary>Removes all items.</summary>
		public void Clear() { this.Base.Clear(); this.hidden.Clear(); }

		/// <summary>Returns the index of an item.</summary>
		public int IndexOf(UltraListViewItem item) { return this.Base.IndexOf(item); }

		/// <summary>Whether the collection holds an item.</summary>
		public bool Contains(UltraListViewItem item) { return this.Base.Contains(item); }

		/// <summary>Sorts the items again.</summary>
		public void RefreshSort(bool immediate) { this.owner.Sort(); }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator GetEnumerator() { return this.Base.GetEnumerator(); }
	}
}
