// Stand-in for the missing rest of the control library: the extents worked out for tab groups, in order, found by group.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The extents worked out for tab groups, in the order they were found, looked up by group.</summary>
	internal class TabGroupExtentInfoCollection : IEnumerable<TabGroupExtentInfo>
	{
		private readonly List<TabGroupExtentInfo> items = new List<TabGroupExtentInfo>();

		/// <summary>Records the new extent of a group (replacing one recorded before).</summary>
		internal void Add(MdiTabGroup tabGroup, int newExtent)
		{
			TabGroupExtentInfo info = this[tabGroup];
			if (info != null)
				info.NewExtent = newExtent;
			else
				this.items.Add(new TabGroupExtentInfo(tabGroup, newExtent));
		}

		/// <summary>The extent recorded for a group, or null.</summary>
		internal TabGroupExtentInfo this[MdiTabGroup tabGroup]
		{
			get
			{
				foreach (TabGroupExtentInfo info in this.items)
					if (info.TabGroup == tabGroup)
						return info;
				return null;
			}
		}

		/// <summary>The number of groups recorded.</summary>
		internal int Count { get { return this.items.Count; } }

		/// <summary>Enumerates the recorded extents.</summary>
		public IEnumerator<TabGroupExtentInfo> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
