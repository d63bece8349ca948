// Stand-in for the missing rest of the control library: the tab groups of the manager or of a group.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The tab groups of the manager or of a parent group, in order.</summary>
	public class MdiTabGroupsCollection : KeyedSubObjectsCollectionBase
	{
		private readonly UltraTabbedMdiManager manager;
		private readonly MdiTabGroup parent;

		internal MdiTabGroupsCollection(UltraTabbedMdiManager manager, MdiTabGroup parent)
		{
			this.manager = manager;
			this.parent = parent;
		}

		/// <summary>The group at an index.</summary>
		public MdiTabGroup this[int index] { get { return (MdiTabGroup)this.GetItem(index); } }

		/// <summary>Adds a group at the end.</summary>
		internal int Add(MdiTabGroup group)
		{
			group.manager = this.manager;
			group.parent = this.parent;
			group.parentCollection = this;
			return this.InternalAdd(group);
		}

		/// <summary>Takes a group out.</summary>
		internal void Remove(MdiTabGroup group)
		{
			this.InternalRemove(group);
			group.parentCollection = null;
			group.parent = null;
		}

		/// <summary>Takes all groups out.</summary>
		internal void Clear()
		{
			foreach (MdiTabGroup group in this.All)
				this.Remove(group);
		}

		/// <summary>The groups and, when asked, all the groups nested in them (parents before their children).</summary>
		internal IEnumerable<MdiTabGroup> GetNestedTabGroups(bool leafGroupsOnly)
		{
			foreach (MdiTabGroup group in this.All)
			{
				if (!leafGroupsOnly || !group.HasTabGroups)
					yield return group;
				if (group.HasTabGroups)
					foreach (MdiTabGroup child in group.TabGroups.GetNestedTabGroups(leafGroupsOnly))
						yield return child;
			}
		}

		/// <summary>An enumerator over the groups.</summary>
		public new MdiTabGroupEnumerator GetEnumerator() { return new MdiTabGroupEnumerator(this); }

		/// <summary>Enumerates the groups of a collection.</summary>
		public class MdiTabGroupEnumerator : DisposableObjectEnumeratorBase
		{
			/// <summary>Creates the enumerator.</summary>
			public MdiTabGroupEnumerator(MdiTabGroupsCollection collection) : base(collection) { }

			/// <summary>The current group.</summary>
			public new MdiTabGroup Current { get { return (MdiTabGroup)((IEnumerator)this).Current; } }
		}
	}
}
