// Stand-in for the missing rest of the control library: a group of an explorer bar.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>A group of items with a header; a collapsed group hides its items.</summary>
	public class UltraExplorerBarGroup : KeyedSubObjectBase
	{
		private string text = string.Empty;
		private bool expanded = true;
		private bool enabled = true;
		private bool visible = true;
		private UltraExplorerBarItemsCollection items;
		private UltraExplorerBarGroupSettings settings;
		private UltraExplorerBarItemSettings itemSettings;
		internal UltraExplorerBar explorerBar;

		/// <summary>Creates a group.</summary>
		public UltraExplorerBarGroup() { }

		/// <summary>Creates a group with a key.</summary>
		public UltraExplorerBarGroup(string key) : base(key) { }

		/// <summary>The text of the group header.</summary>
		public string Text { get { return this.text; } set { this.text = value ?? string.Empty; this.Invalidate(); } }

		/// <summary>The items of the group.</summary>
		public UltraExplorerBarItemsCollection Items { get { return this.items ?? (this.items = new UltraExplorerBarItemsCollection(this)); } }

		/// <summary>The explorer bar of the group.</summary>
		public UltraExplorerBar ExplorerBar { get { return this.explorerBar; } }

		/// <summary>Whether the items are shown.</summary>
		public bool Expanded { get { return this.expanded; } set { this.expanded = value; this.Invalidate(); } }

		/// <summary>Whether the group can be clicked.</summary>
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.Invalidate(); } }

		/// <summary>Whether the group is shown.</summary>
		public bool Visible { get { return this.visible; } set { this.visible = value; this.Invalidate(); } }

		/// <summary>Whether the group and its bar are enabled.</summary>
		public bool EnabledResolved { get { return this.enabled && (this.explorerBar == null || this.explorerBar.Enabled); } }

		/// <summary>The index of the group.</summary>
		public int Index { get { return this.explorerBar == null ? -1 : this.explorerBar.Groups.IndexOf(this); } }

		/// <summary>The settings of the group.</summary>
		public UltraExplorerBarGroupSettings Settings { get { return this.settings ?? (this.settings = new UltraExplorerBarGroupSettings()); } }

		/// <summary>The settings of the group's items.</summary>
		public UltraExplorerBarItemSettings ItemSettings { get { return this.itemSettings ?? (this.itemSettings = new UltraExplorerBarItemSettings()); } }

		/// <summary>The items' enabled setting of this group, if set.</summary>
		internal DefaultableBoolean ItemsEnabled { get { return this.itemSettings == null ? DefaultableBoolean.Default : this.itemSettings.Enabled; } }

		internal void OnItemsChanged() { this.Invalidate(); }

		/// <summary>Whether the user may change the group (expand or collapse it); always, here.</summary>
		internal bool CanBeModified { get { return true; } }

		#region Layout and container the bar's pieces read

		/// <summary>The space between rows of item icons.</summary>
		internal const int VERTICAL_SPACING_BETWEEN_ITEM_ICONS = 4;

		private int itemScrollPosition;
		private VisibleItemsManager visibleItemsManager;

		/// <summary>The control a container group shows instead of items, or null.</summary>
		public System.Windows.Forms.Control Container { get; set; }

		/// <summary>Whether the group shows a control instead of items.</summary>
		internal bool IsControlContainer { get { return this.Container != null; } }

		/// <summary>Shows or hides the group's control.</summary>
		internal void SetContainerControlVisibleStatus(bool visible)
		{
			if (this.Container != null && this.Container.Visible != visible)
				this.Container.Visible = visible;
		}

		/// <summary>Hides the control of a group that shows items.</summary>
		internal void VerifyContainerControl()
		{
			if (this.Container != null && !this.IsControlContainer)
				this.Container.Visible = false;
		}

		/// <summary>Whether a resize of the group's control is one the bar made itself.</summary>
		internal bool IgnoreContainerControlResize { get; set; }

		/// <summary>Whether the group's control must be redrawn.</summary>
		internal bool ContainerControlNeedsRefresh { get; set; }

		/// <summary>The settings that apply to the group.</summary>
		internal GroupSettingsResolved SettingsResolved { get { return new GroupSettingsResolved(this); } }

		/// <summary>Whether the group shows its items (expanded).</summary>
		internal bool ExpandedResolved { get { return this.expanded; } }

		/// <summary>Whether the group is shown.</summary>
		internal bool VisibleResolved { get { return this.visible; } }

		/// <summary>Whether the group is shown (the scrolled mode changes nothing here).</summary>
		internal bool GetVisibleResolved(bool ignoreScrolledMode) { return this.visible; }

		/// <summary>Whether the group may be activated: shown and enabled.</summary>
		internal bool IsActivateable { get { return this.visible && this.EnabledResolved; } }

		/// <summary>The position of the group among the groups shown, or -1.</summary>
		internal int VisibleIndex { get { return this.explorerBar == null ? -1 : this.explorerBar.VisibleGroups.IndexOf(this); } }

		/// <summary>The position of the group among the groups that may be activated, or -1.</summary>
		internal int ActivateableIndex { get { return this.explorerBar == null ? -1 : this.explorerBar.ActivateableGroups.IndexOf(this); } }

		/// <summary>Whether the group is the bar's selected group; setting it selects the group.</summary>
		internal bool Selected
		{
			get { return this.explorerBar != null && this.explorerBar.SelectedGroup == this; }
			set
			{
				if (this.explorerBar == null)
					return;
				if (value)
					this.explorerBar.selectedGroup = this;
				else if (this.explorerBar.selectedGroup == this)
					this.explorerBar.selectedGroup = null;
				this.Invalidate();
			}
		}

		/// <summary>Whether the group is where a dragged group would be dropped (groups are not dragged here).</summary>
		internal bool IsDropHighlightGroup { get { return false; } }

		/// <summary>The place of the group in the group area.</summary>
		internal System.Drawing.Rectangle VirtualRect { get { return this.explorerBar == null ? System.Drawing.Rectangle.Empty : this.explorerBar.VisibleGroupsManager.GetVirtualRect(this); } }

		/// <summary>The height of the group's header.</summary>
		internal int HeaderHeight { get { return this.explorerBar == null || !this.SettingsResolved.HeaderVisible ? 0 : this.explorerBar.HeaderHeight; } }

		/// <summary>The height of the group's item area (all its items, one a row).</summary>
		internal int ItemAreaHeight { get { return this.explorerBar == null ? 0 : this.Items.Count * this.explorerBar.ItemHeight; } }

		/// <summary>The height the items take when scrolled.</summary>
		internal int ItemAreaScrollHeight { get { return this.ItemAreaHeight; } }

		/// <summary>The first item row shown.</summary>
		internal int ItemScrollPosition
		{
			get { return this.itemScrollPosition; }
			set { this.itemScrollPosition = System.Math.Max(0, System.Math.Min(System.Math.Max(0, this.Items.Count - 1), value)); this.Invalidate(); }
		}

		/// <summary>The items shown and their rows.</summary>
		internal VisibleItemsManager VisibleItemsManager { get { return this.visibleItemsManager ?? (this.visibleItemsManager = new VisibleItemsManager(this)); } }

		/// <summary>The items shown.</summary>
		internal ItemArrayList VisibleItems { get { return this.VisibleItemsManager.VisibleItems; } }

		/// <summary>Whether the last item is in full view (the item area fits all items here).</summary>
		internal bool IsLastItemFullyVisible { get { return true; } }

		/// <summary>Whether the group shows within the bar at its scroll position.</summary>
		internal bool IsInView
		{
			get
			{
				if (this.explorerBar == null || !this.visible)
					return false;
				System.Drawing.Rectangle rect = this.VirtualRect;
				int top = this.explorerBar.ScrollPosition;
				return rect.Bottom > top && rect.Top < top + this.explorerBar.ClientSize.Height;
			}
		}

		/// <summary>Fills in the looks of the group's item area: the bar's background looks.</summary>
		internal void ResolveInnerItemAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.explorerBar != null)
				this.explorerBar.ResolveAppearance(ref appearance, ref requestedProps);
		}

		#endregion

		private static System.Drawing.Image expandedIndicator, collapsedIndicator;

		/// <summary>The image of the group's expansion indicator: a chevron pointing up when the group is expanded, down when collapsed.</summary>
		internal System.Drawing.Image ExpansionIndicatorImage
		{
			get
			{
				if (this.expanded)
					return expandedIndicator ?? (expandedIndicator = CreateChevron(true));
				return collapsedIndicator ?? (collapsedIndicator = CreateChevron(false));
			}
		}

		private static System.Drawing.Image CreateChevron(bool up)
		{
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
			using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlText, 2f))
			{
				for (int y = 4; y <= 8; y += 4)
				{
					if (up)
						g.DrawLines(pen, new[] { new System.Drawing.Point(4, y + 3), new System.Drawing.Point(8, y - 1), new System.Drawing.Point(12, y + 3) });
					else
						g.DrawLines(pen, new[] { new System.Drawing.Point(4, y - 1), new System.Drawing.Point(8, y + 3), new System.Drawing.Point(12, y - 1) });
				}
			}
			return bitmap;
		}

		private void Invalidate()
		{
			if (this.explorerBar != null)
				this.explorerBar.Invalidate();
		}

		/// <summary>The text of the group.</summary>
		public override string ToString() { return this.text; }
	}
}
