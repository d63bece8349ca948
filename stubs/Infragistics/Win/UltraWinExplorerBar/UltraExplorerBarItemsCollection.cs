// Stand-in for the missing rest of the control library: the items of an explorer bar group.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The items of a group, found by index or key.</summary>
	public class UltraExplorerBarItemsCollection : KeyedSubObjectsCollectionBase
	{
		private readonly UltraExplorerBarGroup group;

		internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }

		/// <summary>The item at an index.</summary>
		public UltraExplorerBarItem this[int index] { get { return (UltraExplorerBarItem)this.GetItem(index); } }

		/// <summary>The item with a key.</summary>
		public UltraExplorerBarItem this[string key] { get { return (UltraExplorerBarItem)this.GetItem(key); } }

		/// <summary>Adds a new item.</summary>
		public UltraExplorerBarItem Add() { return this.Add(null, null); }

		/// <summary>Adds a new item with a key.</summary>
		public UltraExplorerBarItem Add(string key) { return this.Add(key, key); }

		/// <summary>Adds a new item with a key and a text.</summary>
		public UltraExplorerBarItem Add(string key, string text)
		{
			UltraExplorerBarItem item = new UltraExplorerBarItem(key);
			item.Text = text;
			this.Add(item);
			return item;
		}

		/// <summary>Adds an item.</summary>
		public int Add(UltraExplorerBarItem item)
		{
			item.group = this.group;
			int index = this.InternalAdd(item);
			this.group.OnItemsChanged();
			return index;
		}

		/// <summary>Adds items.</summary>
		public void AddRange(UltraExplorerBarItem[] items)
		{
			foreach (UltraExplorerBarItem item in items)
				this.Add(item);
		}

		/// <summary>Removes an item.</summary>
		public void Remove(UltraExplorerBarItem item)
		{
			if (item.Active)
				item.Active = false;
			this.InternalRemove(item);
			item.group = null;
			this.group.OnItemsChanged();
		}

		/// <summary>Removes all items.</summary>
		public void Clear()
		{
			foreach (UltraExplorerBarItem item in this.All)
				this.Remove(item);
		}
	}
}
