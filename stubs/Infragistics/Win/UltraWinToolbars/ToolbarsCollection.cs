// Stand-in for the missing rest of the control library: the toolbars of a toolbars manager.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The toolbars of a toolbars manager, found by index or key.</summary>
	public class ToolbarsCollection : IEnumerable, IEnumerable<UltraToolbar>
	{
		private readonly List<UltraToolbar> list = new List<UltraToolbar>();
		private readonly UltraToolbarsManager manager;

		internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		/// <summary>The number of toolbars.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The toolbar at an index.</summary>
		public UltraToolbar this[int index] { get { return this.list[index]; } }

		/// <summary>The toolbar with a key.</summary>
		public UltraToolbar this[string key]
		{
			get
			{
				foreach (UltraToolbar toolbar in this.list)
					if (string.Equals(toolbar.Key, key, StringComparison.OrdinalIgnoreCase))
						return toolbar;
				throw new ArgumentException("No toolbar with the key '" + key + "' exists.", "key");
			}
		}

		/// <summary>Whether a toolbar with the key exists.</summary>
		public bool Exists(string key)
		{
			foreach (UltraToolbar toolbar in this.list)
				if (string.Equals(toolbar.Key, key, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		/// <summary>Adds a toolbar.</summary>
		public int Add(UltraToolbar toolbar)
		{
			toolbar.manager = this.manager;
			this.list.Add(toolbar);
			this.manager.DirtyToolbars();
			return this.list.Count - 1;
		}

		/// <summary>The index of the toolbar with the key, or -1.</summary>
		public int IndexOf(string key)
		{
			for (int i = 0; i < this.list.Count; i++)
				if (string.Equals(this.list[i].Key, key, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		/// <summary>Adds a toolbar made by the manager (an MDI merge copy), showing it unless asked not to.</summary>
		internal void InternalAdd(UltraToolbar toolbar, bool dirty)
		{
			toolbar.manager = this.manager;
			this.list.Add(toolbar);
			if (dirty)
				this.manager.DirtyToolbars();
		}

		/// <summary>Adds a new toolbar with the key.</summary>
		public UltraToolbar Add(string key)
		{
			UltraToolbar toolbar = new UltraToolbar(key);
			this.Add(toolbar);
			return toolbar;
		}

		/// <summary>Adds toolbars.</summary>
		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars)
				this.Add(toolbar);
		}

		/// <summary>Removes a toolbar.</summary>
		public void Remove(UltraToolbar toolbar)
		{
			if (this.list.Remove(toolbar))
				this.manager.DirtyToolbars();
		}

		/// <summary>Removes all toolbars.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.manager.DirtyToolbars();
		}

		/// <summary>Enumerates the toolbars.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		IEnumerator<UltraToolbar> IEnumerable<UltraToolbar>.GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
