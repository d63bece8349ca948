// Stand-in for the missing rest of the control library: the panes of a group.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The panes of a group, found by index or key.</summary>
	public class DockablePanesCollection : KeyedSubObjectsCollectionBase
	{
		private readonly DockableGroupPane owner;

		internal DockablePanesCollection(DockableGroupPane owner) { this.owner = owner; }

		/// <summary>The pane at an index.</summary>
		public DockablePaneBase this[int index] { get { return (DockablePaneBase)this.GetItem(index); } }

		/// <summary>The pane with a key.</summary>
		public DockablePaneBase this[string key] { get { return (DockablePaneBase)this.GetItem(key); } }

		/// <summary>Adds a pane.</summary>
		public int Add(DockablePaneBase pane)
		{
			pane.parentGroup = this.owner;
			int index = this.InternalAdd(pane);
			UltraDockManager manager = this.owner.Manager;
			if (manager != null)
				manager.RegisterControlPanes(pane);
			return index;
		}

		/// <summary>Adds panes.</summary>
		public void AddRange(DockablePaneBase[] panes)
		{
			foreach (DockablePaneBase pane in panes)
				this.Add(pane);
		}

		/// <summary>Removes a pane.</summary>
		public void Remove(DockablePaneBase pane)
		{
			this.InternalRemove(pane);
			pane.parentGroup = null;
		}
	}
}
