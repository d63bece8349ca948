// Stand-in for the missing rest of the control library: the tabs of a tab control.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The tabs of a tab control, by index or key.</summary>
	public class UltraTabsCollection : IEnumerable
	{
		private readonly UltraTabControlBase owner;
		private readonly List<UltraTab> list = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControlBase owner) { this.owner = owner; }

		/// <summary>Gets the number of tabs.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the tab at an index.</summary>
		public UltraTab this[int index] { get { return this.list[index]; } }

		/// <summary>Gets the tab with a key, or null.</summary>
		public UltraTab this[string key]
		{
			get { return this.list.Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}

		/// <summary>Gets the number of tabs shown.</summary>
		public int VisibleTabsCount
		{
			get { int n = 0; foreach (UltraTab tab in this.list) if (tab.Visible) n++; return n; }
		}

		/// <summary>Whether a tab with the key exists.</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Returns the index of a tab.</summary>
		public int IndexOf(UltraTab tab) { return this.list.IndexOf(tab); }

		/// <summary>Adds a tab with a key and text.</summary>
		public UltraTab Add(string key, string text)
		{
			UltraTab tab = new UltraTab(key, text);
			this.Add(tab);
			return tab;
		}

		/// <summary>Adds a tab with a key.</summary>
		public UltraTab Add(string key)
		{
			return this.Add(key, key);
		}

		/// <summary>Adds a tab.</summary>
		public void Add(UltraTab tab)
		{
			tab.TabControl = this.owner;
			this.list.Add(tab);
			this.owner.RefreshPages();
		}

		/// <summary>Adds tabs.</summary>
		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
			{
				tab.TabControl = this.owner;
				this.list.Add(tab);
			}
			this.owner.RefreshPages();
		}

		/// <summary>Removes a tab.</summary>
		public void Remove(UltraTab tab)
		{
			if (tab != null && this.list.Remove(tab))
			{
				// The library's strip leaves the focus where it is; the pages here go once the caller is done, as a page going moves the focus off it.
				if (this.owner.ContainsFocus)
					this.owner.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.owner.RefreshPages));
				else
					this.owner.RefreshPages();
			}
		}

		/// <summary>Removes the tab at an index.</summary>
		public void RemoveAt(int index)
		{
			this.Remove(this.list[index]);
		}

		/// <summary>Removes all tabs.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.owner.RefreshPages();
		}

		/// <summary>Enumerates the tabs.</summary>
		public IEnumerator GetEnumerator() { return this.list.ToArray().GetEnumerator(); }
	}
}
