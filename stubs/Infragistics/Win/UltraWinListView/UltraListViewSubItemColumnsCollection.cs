// Stand-in for the missing rest of the control library: the sub-item columns of a list view.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The sub-item columns of a list view, by index or key.</summary>
	public class UltraListViewSubItemColumnsCollection : IEnumerable
	{
		private readonly UltraListView owner;
		private readonly List<UltraListViewSubItemColumn> list = new List<UltraListViewSubItemColumn>();

		internal UltraListViewSubItemColumnsCollection(UltraListView owner) { this.owner = owner; }

		/// <summary>Gets the number of columns.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the column at an index.</summary>
		public UltraListViewSubItemColumn this[int index] { get { return this.list[index]; } }

		/// <summary>Gets the column with a key, or null.</summary>
		public UltraListViewSubItemColumn this[string key]
		{
			get { return this.list.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}

		/// <summary>Whether a column with the key exists.</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Returns the index of a column.</summary>
		public int IndexOf(UltraListViewSubItemColumn column) { return this.list.IndexOf(column); }

		/// <summary>Adds a column.</summary>
		public UltraListViewSubItemColumn Add(string key)
		{
			UltraListViewSubItemColumn column = new UltraListViewSubItemColumn(key);
			this.Add(column);
			return column;
		}

		/// <summary>Adds a column.</summary>
		public void Add(UltraListViewSubItemColumn column)
		{
			this.list.Add(column);
			this.owner.OnColumnsChanged();
		}

		/// <summary>Adds columns.</summary>
		public void AddRange(UltraListViewSubItemColumn[] columns)
		{
			this.list.AddRange(columns);
			this.owner.OnColumnsChanged();
		}

		/// <summary>Removes all columns.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.owner.OnColumnsChanged();
		}

		/// <summary>Enumerates the columns.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
