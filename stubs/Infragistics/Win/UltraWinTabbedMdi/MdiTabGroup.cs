// Stand-in for the missing rest of the control library: a group of MDI tabs (or of nested groups).
using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>
	/// A group of MDI tabs, side by side with its sibling groups in the parent's orientation; it
	/// takes <see cref="Extent"/> pixels of that direction, and may hold nested groups instead of tabs.
	/// </summary>
	public class MdiTabGroup : KeyedSubObjectBase
	{
		internal UltraTabbedMdiManager manager;
		internal MdiTabGroup parent;
		internal MdiTabGroupsCollection parentCollection;
		private MdiTabGroupsCollection tabGroups;
		private MdiTabGroupSettings settings;
		private TabManager tabManager;

		/// <summary>Creates a group.</summary>
		public MdiTabGroup() { }

		/// <summary>The manager of the group.</summary>
		public UltraTabbedMdiManager Manager { get { return this.manager; } }

		/// <summary>The group that holds this one, or null for a top-level group.</summary>
		public MdiTabGroup Parent { get { return this.parent; } }

		/// <summary>The collection that holds the group.</summary>
		public MdiTabGroupsCollection ParentCollection { get { return this.parentCollection; } }

		/// <summary>The nested groups.</summary>
		public MdiTabGroupsCollection TabGroups
		{
			get { return this.tabGroups ?? (this.tabGroups = new MdiTabGroupsCollection(this.manager, this)); }
		}

		/// <summary>Whether the group holds nested groups.</summary>
		public bool HasTabGroups { get { return this.tabGroups != null && this.tabGroups.Count > 0; } }

		/// <summary>The pixels the group takes in the orientation of its parent.</summary>
		public int Extent { get; set; }

		/// <summary>The orientation the group and its siblings are laid out in.</summary>
		public Orientation ParentOrientation
		{
			get
			{
				if (this.parent != null)
					return this.parent.Orientation;
				return this.manager != null ? this.manager.Orientation : Orientation.Horizontal;
			}
		}

		/// <summary>The orientation of the nested groups: the other one than the group's own.</summary>
		internal Orientation Orientation
		{
			get { return this.ParentOrientation == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical; }
		}

		/// <summary>The settings of the group.</summary>
		public MdiTabGroupSettings Settings { get { return this.settings ?? (this.settings = new MdiTabGroupSettings()); } }

		/// <summary>The settings of the group, where unset taken from the manager's and then the defaults.</summary>
		public MdiTabGroupSettings SettingsResolved
		{
			get
			{
				MdiTabGroupSettings resolved = new MdiTabGroupSettings();
				MdiTabGroupSettings managerSettings = this.manager != null ? this.manager.TabGroupSettings : null;
				TabOrientation orientation = this.settings != null ? this.settings.TabOrientation : TabOrientation.Default;
				if (orientation == TabOrientation.Default && managerSettings != null)
					orientation = managerSettings.TabOrientation;
				resolved.TabOrientation = orientation == TabOrientation.Default ? TabOrientation.TopLeft : orientation;
				resolved.AllowDrop = (this.settings == null || this.settings.AllowDrop) && (managerSettings == null || managerSettings.AllowDrop);
				return resolved;
			}
		}

		private MdiTabsCollection tabs;

		/// <summary>The tabs of the group.</summary>
		public MdiTabsCollection Tabs { get { return this.tabs ?? (this.tabs = new MdiTabsCollection()); } }

		/// <summary>The place of the group among its siblings, or -1 once it left them.</summary>
		public int Index { get { return this.parentCollection != null ? this.parentCollection.IndexOf(this) : -1; } }

		/// <summary>Whether the group is shrunk to its splitter (while another group is maximized).</summary>
		public bool IsMinimized { get; internal set; }

		/// <summary>Sets the extent without any other work.</summary>
		internal void InitializeExtent(int extent) { this.Extent = extent; }

		/// <summary>The group holding tabs before this one, in the order of all leaf groups, or null.</summary>
		public MdiTabGroup PreviousLeafTabGroup { get { return this.LeafNeighbour(-1); } }

		/// <summary>The group holding tabs after this one, in the order of all leaf groups, or null.</summary>
		public MdiTabGroup NextLeafTabGroup { get { return this.LeafNeighbour(1); } }

		private MdiTabGroup LeafNeighbour(int step)
		{
			if (this.manager == null)
				return null;
			System.Collections.Generic.List<MdiTabGroup> leaves = new System.Collections.Generic.List<MdiTabGroup>(this.manager.TabGroups.GetNestedTabGroups(true));
			int index = leaves.IndexOf(this);
			if (index < 0 || index + step < 0 || index + step >= leaves.Count)
				return null;
			return leaves[index + step];
		}

		/// <summary>The manager of the group's row of tabs.</summary>
		internal TabManager TabManager { get { return this.tabManager ?? (this.tabManager = new TabManager()); } }
	}
}
