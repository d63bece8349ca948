// Stand-in for the missing rest of the control library: the items of a value list.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	/// <summary>The items of a <see cref="ValueList"/>; kept sorted by text when the list sorts.</summary>
	public class ValueListItemsCollection : IEnumerable
	{
		private readonly ValueList owner;
		private readonly List<ValueListItem> list = new List<ValueListItem>();

		internal ValueListItemsCollection(ValueList owner) { this.owner = owner; }

		/// <summary>Gets the number of items.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the item at an index.</summary>
		public ValueListItem this[int index] { get { return this.list[index]; } }

		/// <summary>Gets all the items.</summary>
		public object[] All { get { return this.list.ToArray(); } }

		/// <summary>Adds an item for a data value (or the item itself, when given one).</summary>
		public ValueListItem Add(object dataValue)
		{
			ValueListItem item = dataValue as ValueListItem ?? new ValueListItem(dataValue);
			return this.Add(item);
		}

		/// <summary>Adds an item with a data value and a text.</summary>
		public ValueListItem Add(object dataValue, string displayText)
		{
			return this.Add(new ValueListItem(dataValue, displayText));
		}

		/// <summary>Adds an item.</summary>
		public ValueListItem Add(ValueListItem item)
		{
			item.ValueList = this.owner;
			int index = this.list.Count;
			if (this.owner.SortStyle != ValueListSortStyle.None)
			{
				index = 0;
				while (index < this.list.Count && this.Compare(this.list[index], item) <= 0)
					index++;
			}
			this.list.Insert(index, item);
			return item;
		}

		/// <summary>Adds items.</summary>
		public void AddRange(ValueListItem[] items)
		{
			foreach (ValueListItem item in items)
				this.Add(item);
		}

		/// <summary>Inserts an item.</summary>
		public ValueListItem Insert(int index, ValueListItem item)
		{
			item.ValueList = this.owner;
			this.list.Insert(index, item);
			return item;
		}

		/// <summary>Inserts an item with a data value and a text.</summary>
		public ValueListItem Insert(int index, object dataValue, string displayText)
		{
			return this.Insert(index, new ValueListItem(dataValue, displayText));
		}

		/// <summary>Removes an item.</summary>
		public void Remove(ValueListItem item)
		{
			if (this.list.Remove(item))
				item.ValueList = null;
		}

		/// <summary>Removes the item whose data value is the given object.</summary>
		public void Remove(object dataValue)
		{
			ValueListItem item = dataValue as ValueListItem;
			if (item == null)
				item = this.list.Find(i => object.Equals(i.DataValue, dataValue));
			if (item != null)
				this.Remove(item);
		}

		/// <summary>Removes the item at an index.</summary>
		public void RemoveAt(int index)
		{
			this.Remove(this.list[index]);
		}

		/// <summary>Removes all items.</summary>
		public void Clear()
		{
			foreach (ValueListItem item in this.list)
				item.ValueList = null;
			this.list.Clear();
		}

		/// <summary>Returns the index of an item.</summary>
		public int IndexOf(ValueListItem item) { return this.list.IndexOf(item); }

		/// <summary>Whether the collection holds an item.</summary>
		public bool Contains(ValueListItem item) { return this.list.Contains(item); }

		/// <summary>Gets a value indicating whether an item has the data value (or is the given item).</summary>
		public bool Contains(object dataValue) { return dataValue is ValueListItem ? this.list.Contains((ValueListItem)dataValue) : this.list.Exists(i => object.Equals(i.DataValue, dataValue)); }

		/// <summary>Sorts the items by text, per the list's sort style.</summary>
		internal void Sort()
		{
			if (this.owner.SortStyle != ValueListSortStyle.None)
				this.list.Sort(this.Compare);
		}

		private int Compare(ValueListItem a, ValueListItem b)
		{
			int r = string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase);
			return this.owner.SortStyle == ValueListSortStyle.Descending ? -r : r;
		}

		/// <summary>Gets the value list that owns the items.</summary>
		public ValueList ValueList { get { return this.owner; } }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<ValueListItem> GetEnumerator() { return ((IEnumerable<ValueListItem>)this.list.ToArray()).GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}
}
