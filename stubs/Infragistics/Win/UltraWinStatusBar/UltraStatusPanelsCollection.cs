// Stand-in for the missing rest of the control library: the panels of a status bar.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>The panels of a status bar, by index or key.</summary>
	public class UltraStatusPanelsCollection : IEnumerable
	{
		private readonly UltraStatusBar owner;
		private readonly List<UltraStatusPanel> list = new List<UltraStatusPanel>();

		internal UltraStatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }

		/// <summary>Gets the number of panels.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>Gets the panel at an index.</summary>
		public UltraStatusPanel this[int index] { get { return this.list[index]; } }

		/// <summary>Gets the panel with a key, or null.</summary>
		public UltraStatusPanel this[string key]
		{
			get { return this.list.Find(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}

		/// <summary>Whether a panel with the key exists.</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Adds a panel with a key.</summary>
		public UltraStatusPanel Add(string key)
		{
			UltraStatusPanel panel = new UltraStatusPanel();
			panel.Key = key;
			this.Add(panel);
			return panel;
		}

		/// <summary>Adds a panel.</summary>
		public void Add(UltraStatusPanel panel)
		{
			this.list.Add(panel);
			this.owner.RefreshPanels();
		}

		/// <summary>Adds panels.</summary>
		public void AddRange(UltraStatusPanel[] panels)
		{
			this.list.AddRange(panels);
			this.owner.RefreshPanels();
		}

		/// <summary>Removes all panels.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.owner.RefreshPanels();
		}

		/// <summary>Enumerates the panels.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}
}
