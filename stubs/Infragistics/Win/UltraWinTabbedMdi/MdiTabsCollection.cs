// Stand-in for the missing rest of the control library: the tabs of a tab group (or the manager's hidden tabs).
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The tabs of a tab group (or the manager's hidden tabs), in order.</summary>
	public class MdiTabsCollection : IEnumerable<MdiTab>
	{
		private readonly List<MdiTab> tabs = new List<MdiTab>();

		internal MdiTabsCollection() { }

		/// <summary>The number of tabs.</summary>
		public int Count { get { return this.tabs.Count; } }

		/// <summary>The tab at an index.</summary>
		public MdiTab this[int index] { get { return this.tabs[index]; } }

		/// <summary>Whether a tab is in the collection.</summary>
		public bool Contains(MdiTab tab) { return this.tabs.Contains(tab); }

		/// <summary>The index of a tab, or -1.</summary>
		public int IndexOf(MdiTab tab) { return this.tabs.IndexOf(tab); }

		/// <summary>Adds a tab at the end.</summary>
		internal void Add(MdiTab tab)
		{
			if (!this.tabs.Contains(tab))
				this.tabs.Add(tab);
		}

		/// <summary>Takes a tab out.</summary>
		internal void Remove(MdiTab tab) { this.tabs.Remove(tab); }

		/// <summary>Enumerates the tabs (over a copy, so tabs may move while enumerating).</summary>
		public IEnumerator<MdiTab> GetEnumerator() { return new List<MdiTab>(this.tabs).GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}
}
