// Stand-in for the missing rest of the control library: the groups of an explorer bar.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The groups of an explorer bar, found by index or key.</summary>
	public class UltraExplorerBarGroupsCollection : KeyedSubObjectsCollectionBase
	{
		private readonly UltraExplorerBar bar;

		internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

		/// <summary>The group at an index.</summary>
		public UltraExplorerBarGroup this[int index] { get { return (UltraExplorerBarGroup)this.GetItem(index); } }

		/// <summary>The group with a key.</summary>
		public UltraExplorerBarGroup this[string key] { get { return (UltraExplorerBarGroup)this.GetItem(key); } }

		/// <summary>Adds a new group.</summary>
		public UltraExplorerBarGroup Add() { return this.Add(null, null); }

		/// <summary>Adds a new group with a key and a text.</summary>
		public UltraExplorerBarGroup Add(string key, string text)
		{
			UltraExplorerBarGroup group = new UltraExplorerBarGroup(key);
			group.Text = text;
			this.Add(group);
			return group;
		}

		/// <summary>Adds a group.</summary>
		public int Add(UltraExplorerBarGroup group)
		{
			group.explorerBar = this.bar;
			int index = this.InternalAdd(group);
			this.bar.Invalidate();
			return index;
		}

		/// <summary>Adds groups.</summary>
		public void AddRange(UltraExplorerBarGroup[] groups)
		{
			foreach (UltraExplorerBarGroup group in groups)
				this.Add(group);
		}

		/// <summary>Removes a group.</summary>
		public void Remove(UltraExplorerBarGroup group)
		{
			if (this.bar.ActiveItem != null && this.bar.ActiveItem.Group == group)
				this.bar.ActiveItem = null;
			this.InternalRemove(group);
			group.explorerBar = null;
			this.bar.Invalidate();
		}

		/// <summary>Collapses all groups.</summary>
		public void CollapseAll()
		{
			foreach (UltraExplorerBarGroup group in this)
				group.Expanded = false;
		}

		/// <summary>Removes all groups.</summary>
		public void Clear()
		{
			foreach (UltraExplorerBarGroup group in this.All)
				this.Remove(group);
		}
	}
}
