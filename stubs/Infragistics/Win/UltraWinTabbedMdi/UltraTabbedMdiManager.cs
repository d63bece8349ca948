// Stand-in for the missing rest of the control library: the public face of the tabbed MDI manager (a tab for each MDI child form).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>
	/// Shows the MDI child forms of its MDI parent maximized, with a strip of tabs (one per child)
	/// above them; clicking a tab activates its form, and activating a form raises TabActivated.
	/// </summary>
	public partial class UltraTabbedMdiManager : UltraComponentControlManagerBase, ISupportInitialize
	{
		private Form mdiParent;
		private readonly Dictionary<Form, MdiTab> tabs = new Dictionary<Form, MdiTab>();
		private ToolStrip tabStrip;
		private MdiTab activeTab;
		private MdiTabSettings tabSettings;
		private MdiTabGroupSettings tabGroupSettings;

		/// <summary>Creates a manager.</summary>
		public UltraTabbedMdiManager() { }

		/// <summary>Creates a manager in a container.</summary>
		public UltraTabbedMdiManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>Raised when a tab's form becomes the active child.</summary>
		public event MdiTabEventHandler TabActivated;

		/// <summary>The MDI parent whose children get tabs.</summary>
		public Form MdiParent
		{
			get { return this.mdiParent; }
			set
			{
				if (this.mdiParent == value)
					return;
				if (this.mdiParent != null)
				{
					this.mdiParent.MdiChildActivate -= this.OnMdiChildActivate;
					this.mdiParent.Shown -= this.OnMdiParentShown;
					if (this.tabStrip != null)
					{
						this.mdiParent.Controls.Remove(this.tabStrip);
						this.tabStrip.Dispose();
						this.tabStrip = null;
					}
				}
				if (this.mdiClientSubclasser != null)
				{
					this.mdiClientSubclasser.Release();
					this.mdiClientSubclasser = null;
				}
				this.mdiClient = null;
				this.mdiParent = value;
				if (value != null)
				{
					foreach (Control c in value.Controls)
						if (c is MdiClient)
							this.mdiClient = (MdiClient)c;
					if (this.mdiClient != null)
						this.mdiClientSubclasser = new MdiClientSubclasser(this, this.mdiClient);
					value.MdiChildActivate += this.OnMdiChildActivate;
					value.Shown += this.OnMdiParentShown;
					this.tabStrip = new ToolStrip();
					this.tabStrip.GripStyle = ToolStripGripStyle.Hidden;
					this.tabStrip.Dock = DockStyle.Top;
					this.tabStrip.Visible = false;
					value.Controls.Add(this.tabStrip);
				}
			}
		}

		private MdiTabGroupsCollection tabGroups;

		/// <summary>The top-level tab groups.</summary>
		public MdiTabGroupsCollection TabGroups { get { return this.tabGroups ?? (this.tabGroups = new MdiTabGroupsCollection(this, null)); } }

		/// <summary>Whether any tab group exists.</summary>
		public bool HasTabGroups { get { return this.tabGroups != null && this.tabGroups.Count > 0; } }

		/// <summary>Whether a tab group holds nested groups.</summary>
		internal bool HasNestedTabGroups
		{
			get
			{
				foreach (MdiTabGroup group in this.TabGroups.GetNestedTabGroups(false))
					if (group.HasTabGroups)
						return true;
				return false;
			}
		}

		/// <summary>Whether groups may be nested in groups.</summary>
		internal bool AllowNestedTabGroupsResolved { get { return this.AllowNestedTabGroups == DefaultableBoolean.True; } }

		/// <summary>Whether groups may be nested in groups.</summary>
		public DefaultableBoolean AllowNestedTabGroups { get; set; }

		/// <summary>How the top-level tab groups are laid out side by side.</summary>
		public Orientation Orientation { get; set; } = Orientation.Horizontal;

		/// <summary>The width of the splitters between tab groups.</summary>
		public int SplitterWidth { get; set; } = 4;

		/// <summary>The maximized tab group, or null.</summary>
		public MdiTabGroup MaximizedTabGroup { get; set; }

		/// <summary>What shows while a tab group is maximized.</summary>
		public MaximizedMdiTabGroupDisplayStyle MaximizedTabGroupDisplayStyle { get; set; }

		/// <summary>Whether a tab group is maximized.</summary>
		internal bool IsActiveTabGroupMaximized { get { return this.MaximizedTabGroup != null; } }

		/// <summary>Where the MDI client area starts within the MDI parent.</summary>
		internal Point MdiClientLocation
		{
			get
			{
				if (this.mdiParent != null)
					foreach (Control c in this.mdiParent.Controls)
						if (c is MdiClient)
							return c.Location;
				return Point.Empty;
			}
		}

		/// <summary>The pixels the groups of a parent (null: the top-level groups) share across their orientation.</summary>
		internal int CalculateCommonExtent(MdiTabGroup parent)
		{
			if (parent != null)
				return parent.Extent;
			Size size = Size.Empty;
			if (this.mdiParent != null)
				foreach (Control c in this.mdiParent.Controls)
					if (c is MdiClient)
						size = c.ClientSize;
			return this.Orientation == Orientation.Vertical ? size.Height : size.Width;
		}

		/// <summary>The tab of the active child, or null.</summary>
		public MdiTab ActiveTab { get { return this.activeTab; } }

		/// <summary>The size of the tab images.</summary>
		public Size ImageSize { get; set; }

		/// <summary>The border of the MDI client area.</summary>
		public MdiClientBorderStyle BorderStyle { get; set; }

		/// <summary>The settings of the tabs.</summary>
		public MdiTabSettings TabSettings { get { return this.tabSettings ?? (this.tabSettings = new MdiTabSettings()); } }

		/// <summary>The settings of the tab groups.</summary>
		public MdiTabGroupSettings TabGroupSettings { get { return this.tabGroupSettings ?? (this.tabGroupSettings = new MdiTabGroupSettings()); } }

		/// <summary>The tab of an MDI child form, or null if the form is no MDI child here.</summary>
		public MdiTab TabFromForm(Form form)
		{
			if (form == null || this.mdiParent == null || form.MdiParent != this.mdiParent)
				return null;
			MdiTab tab;
			if (!this.tabs.TryGetValue(form, out tab))
			{
				tab = new MdiTab(this, form);
				this.tabs[form] = tab;
				form.FormClosed += delegate { this.tabs.Remove(form); if (this.activeTab == tab) this.activeTab = null; this.RefreshTabs(); };
				form.TextChanged += delegate { this.RefreshTabs(); };
			}
			return tab;
		}

		private void OnMdiChildActivate(object sender, EventArgs e)
		{
			this.OnChildActivated(this.mdiParent.ActiveMdiChild);
		}

		/// <summary>
		/// The tab last activated before its form was made (while the MDI parent was not yet shown): Mono shows and
		/// activates the parent's children one by one as the parent shows, so the tab is activated again once it has.
		/// </summary>
		internal MdiTab PendingActiveTab;

		private void OnMdiParentShown(object sender, EventArgs e)
		{
			MdiTab tab = this.PendingActiveTab;
			this.PendingActiveTab = null;
			if (tab != null && !tab.Form.IsDisposed)
				tab.Activate();
		}

		/// <summary>Makes the tab of a form the active one and raises TabActivated.</summary>
		internal void OnChildActivated(Form form)
		{
			MdiTab tab = this.TabFromForm(form);
			if (tab != null && form.WindowState != FormWindowState.Maximized)
				form.WindowState = FormWindowState.Maximized;
			bool changed = tab != this.activeTab;
			this.activeTab = tab;
			this.RefreshTabs();
			if (changed && tab != null && this.TabActivated != null)
				this.TabActivated(this, new MdiTabEventArgs(tab));
		}

		private void RefreshTabs()
		{
			if (this.tabStrip == null || this.mdiParent == null)
				return;
			this.tabStrip.Items.Clear();
			foreach (Form child in this.mdiParent.MdiChildren)
			{
				MdiTab tab = this.TabFromForm(child);
				ToolStripButton button = new ToolStripButton(child.Text);
				button.Checked = tab == this.activeTab;
				button.Click += delegate { tab.Activate(); };
				this.tabStrip.Items.Add(button);
			}
			this.tabStrip.Visible = this.tabStrip.Items.Count > 0;
		}

		void ISupportInitialize.BeginInit() { this.initializeCount++; }

		void ISupportInitialize.EndInit()
		{
			if (this.initializeCount > 0)
				this.initializeCount--;
			this.RefreshTabs();
		}

		#region The rest the manager's own pieces use

		private MdiClient mdiClient;
		private MdiClientSubclasser mdiClientSubclasser;
		private bool hasUnmanagedCodeRights = true;
		private int suspendLayoutRequests;
		private int initializeCount;
		private bool isDisposing;
		private MdiTabGroup lastActiveTabGroup;
		private Size lastMdiClientSize;
		private bool restoringTabGroup;
		private bool hookedIdle;
		private IAsyncResult delayedRedraw;
		private MenuItem[] menuItems;
		private ContextMenu tabContextMenu;
		private MdiTab contextMenuTab;
		private TabGroupInfoManager tabGroupManager;
		private readonly System.Collections.Hashtable tabGroupControls = new System.Collections.Hashtable();
		private readonly System.Collections.Hashtable splitterControls = new System.Collections.Hashtable();
		private readonly MdiTabsCollection hiddenTabs = new MdiTabsCollection();
		private readonly TabbedMdiEventManager eventManager = new TabbedMdiEventManager();
		private Infragistics.Shared.UltraLicense license;
		private bool enabled = true;
		private AppearancesCollection appearances;

		/// <summary>The licence of the component; none is held.</summary>
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License { get { return this.license; } }

		/// <summary>Whether the settings are saved.</summary>
		public bool SaveSettings { get; set; }

		/// <summary>The key the settings are saved under.</summary>
		public string SettingsKey { get; set; }

		/// <summary>Loads the saved settings (the manager keeps none).</summary>
		public void LoadComponentSettings() { }

		/// <summary>Puts the settings back to their defaults.</summary>
		public void ResetComponentSettings() { this.ResetComponent(false); }

		/// <summary>Saves the settings (the manager keeps none).</summary>
		public void SaveComponentSettings() { }

		/// <summary>Whether the manager shows the tabs; when off, the children are plain MDI children.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (this.enabled == value)
					return;
				this.enabled = value;
				if (this.tabStrip != null)
					this.tabStrip.Visible = value && this.tabStrip.Items.Count > 0;
				this.ChangeControlsEnabledState();
			}
		}

		/// <summary>Whether the manager is between BeginInit and EndInit.</summary>
		internal bool IsInitializing { get { return this.initializeCount > 0; } }

		/// <summary>Whether the manager is being disposed.</summary>
		internal bool IsDisposing { get { return this.isDisposing; } }

		/// <summary>Whether the tabs are being put back (as they were saved).</summary>
		internal bool IsRestoringTabs { get; private set; }

		/// <summary>Tracks which events are being raised.</summary>
		internal TabbedMdiEventManager EventManager { get { return this.eventManager; } }

		/// <summary>Works out where the groups, their controls and splitters go.</summary>
		internal TabGroupInfoManager TabGroupManager { get { return this.tabGroupManager ?? (this.tabGroupManager = new TabGroupInfoManager(this)); } }

		/// <summary>The control of each tab group, by group.</summary>
		internal System.Collections.Hashtable TabGroupControls { get { return this.tabGroupControls; } }

		/// <summary>The splitter after each tab group, by group.</summary>
		internal System.Collections.Hashtable SplitterControls { get { return this.splitterControls; } }

		/// <summary>The tabs of forms that are hidden.</summary>
		public MdiTabsCollection HiddenTabs { get { return this.hiddenTabs; } }

		/// <summary>The size of the MDI client area.</summary>
		internal Size MdiClientSize { get { return this.mdiClient != null ? this.mdiClient.ClientSize : Size.Empty; } }

		/// <summary>The pixels the top-level groups share along their orientation.</summary>
		internal int AvailableMdiClientExtent
		{
			get
			{
				Size size = this.MdiClientSize;
				return this.Orientation == Orientation.Vertical ? size.Width : size.Height;
			}
		}

		/// <summary>The pixels the nested groups of a group share along their orientation (the group's extent across its own).</summary>
		internal int CalculateSizableExtent(MdiTabGroup tabGroup)
		{
			return this.CalculateCommonExtent(tabGroup.Parent);
		}

		/// <summary>Gives the groups extents that fill the client area, then places their controls when asked.</summary>
		internal void InitializeTabGroupExtents(bool positionControls)
		{
			this.InitializeTabGroupExtents(positionControls, false);
		}

		/// <summary>Gives the groups extents that fill the client area (again, even when they already do, when forced), then places their controls when asked.</summary>
		internal void InitializeTabGroupExtents(bool positionControls, bool force)
		{
			if (!this.HasTabGroups || (!force && this.AreTabGroupExtentsAllocated()))
			{
				if (positionControls)
					this.PositionAndSizeTabGroups();
				return;
			}
			TabGroupExtentInfoCollection extents = new TabGroupExtentInfoCollection();
			this.InitializeTabGroupExtentsHelper(extents, this.TabGroups, this.AvailableMdiClientExtent, this.CalculateCommonExtent(null));
			foreach (TabGroupExtentInfo info in extents)
				info.TabGroup.InitializeExtent(info.NewExtent);
			this.DirtyTabGroups(TabbedMdiPropertyIds.Extent);
			if (positionControls)
				this.PositionAndSizeTabGroups();
		}

		/// <summary>Marks the places of all groups to be worked out again, and redraws their controls.</summary>
		internal void DirtyTabGroups(TabbedMdiPropertyIds propId)
		{
			this.TabGroupManager.DirtyAllTabGroups();
			this.InvalidateControls(false, true, true, true);
		}

		/// <summary>Puts the control and splitter of every group where the layout says.</summary>
		internal void PositionAndSizeTabGroups()
		{
			if (this.mdiClient == null || this.IsInitializing)
				return;
			foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(false))
			{
				Control groupControl = this.tabGroupControls[tabGroup] as Control;
				if (groupControl != null)
					groupControl.Bounds = this.TabGroupManager.GetTabGroupControlRectangle(tabGroup);
				SplitterBarControl splitter = this.splitterControls[tabGroup] as SplitterBarControl;
				if (splitter != null)
				{
					splitter.Visible = this.TabGroupManager.NeedsSplitter(tabGroup);
					splitter.Bounds = this.TabGroupManager.GetSplitterControlRectangle(tabGroup);
				}
			}
			this.SynchronizeSplitterProperties();
			this.RefreshSplitterIntersections();
			this.CachedMdiClientSize();
		}

		/// <summary>Makes the tab of a form.</summary>
		internal MdiTab CreateMdiTab(Form form)
		{
			return this.TabFromForm(form) ?? new MdiTab(this, form);
		}

		/// <summary>Makes tabs for forms and puts those that show into a group.</summary>
		internal void CreateTabsForForms(Form[] forms)
		{
			MdiTab[] newTabs = this.CreateMdiTabs(forms);
			if (newTabs == null)
				return;
			foreach (MdiTab tab in newTabs)
			{
				this.InitializeTabFormSettings(tab);
				if (tab.IsFormVisible)
					this.AddTabToTabGroup(tab);
				else
					this.hiddenTabs.Add(tab);
			}
		}

		/// <summary>Saves a form's own settings and shows it as a tab.</summary>
		internal void InitializeTabFormSettings(MdiTab tab)
		{
			tab.InitializeFormSettings();
			if (tab.IsCustomTab)
				tab.CustomMdiTab.IsMdiTab = true;
		}

		/// <summary>Puts a tab into the last active group (or the first group, made when there is none).</summary>
		internal void AddTabToTabGroup(MdiTab tab)
		{
			this.hiddenTabs.Remove(tab);
			MdiTabGroup group = this.lastActiveTabGroup;
			if (group == null || group.Manager == null || group.Index < 0 || group.HasTabGroups)
			{
				group = null;
				foreach (MdiTabGroup leaf in this.TabGroups.GetNestedTabGroups(true))
				{
					group = leaf;
					break;
				}
			}
			if (group == null)
			{
				group = new MdiTabGroup();
				this.TabGroups.Add(group);
				this.InitializeTabGroupExtents(false, true);
			}
			group.Tabs.Add(tab);
			tab.TabGroup = group;
			this.InvalidateControls(false, true, false, true);
		}

		/// <summary>Takes a tab out of its group into the hidden tabs; a group left empty goes away.</summary>
		internal void RemoveTabFromTabGroup(MdiTab tab)
		{
			MdiTabGroup group = tab.TabGroup;
			if (group != null)
			{
				group.Tabs.Remove(tab);
				tab.TabGroup = null;
				if (group.Tabs.Count == 0 && !group.HasTabGroups && group.ParentCollection != null)
				{
					group.ParentCollection.Remove(group);
					this.RemoveGroupControls(group);
					this.InitializeTabGroupExtents(true, true);
				}
			}
			this.hiddenTabs.Add(tab);
		}

		private void RemoveGroupControls(MdiTabGroup group)
		{
			Control control = this.tabGroupControls[group] as Control;
			if (control != null)
				control.Dispose();
			this.tabGroupControls.Remove(group);
			control = this.splitterControls[group] as Control;
			if (control != null)
				control.Dispose();
			this.splitterControls.Remove(group);
		}

		/// <summary>Whether a group can be made below the others.</summary>
		internal bool CanCreateHorizontalGroup { get { return this.AllowHorizontalTabGroups && this.HasRoomForGroup; } }

		/// <summary>Whether a group can be made beside the others.</summary>
		internal bool CanCreateVerticalGroup { get { return this.AllowVerticalTabGroups && this.HasRoomForGroup; } }

		private bool HasRoomForGroup
		{
			get
			{
				if (this.MaxTabGroups <= 0)
					return true;
				int count = 0;
				foreach (MdiTabGroup group in this.TabGroups.GetNestedTabGroups(true))
					count++;
				return count < this.MaxTabGroups;
			}
		}

		/// <summary>The border style of the splitters (raised when not set).</summary>
		internal UIElementBorderStyle SplitterBorderStyleResolved
		{
			get { return this.SplitterBorderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.RaisedSoft : this.SplitterBorderStyle; }
		}

		/// <summary>Fills in the appearance of the splitters between groups side by side.</summary>
		internal SplitterAppearanceCallback SplitterAppearanceCallbackVert { get { return this.ResolveSplitterAppearance; } }

		/// <summary>Fills in the appearance of the splitters between groups one above the other.</summary>
		internal SplitterAppearanceCallback SplitterAppearanceCallbackHorz { get { return this.ResolveSplitterAppearance; } }

		private void ResolveSplitterAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			Appearance source = this.splitterAppearance;
			if (source == null)
				return;
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !source.BackColor.IsEmpty)
				appearance.BackColor = source.BackColor;
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && !source.BorderColor.IsEmpty)
				appearance.BorderColor = source.BorderColor;
		}

		/// <summary>Whether the MDI client's border is drawn by the manager.</summary>
		internal bool IsMdiClientSubclassed { get { return this.mdiClientSubclasser != null; } }

		/// <summary>Whether a redraw of the MDI client waits (for the idle time or a posted call).</summary>
		internal bool WaitingForDelayedRedraw
		{
			get { return this.hookedIdle || (this.delayedRedraw != null && !this.delayedRedraw.IsCompleted); }
		}

		private void OnApplicationIdle(object sender, EventArgs e)
		{
			Application.Idle -= this.OnApplicationIdle;
			this.hookedIdle = false;
			this.DelayedMdiClientRedraw();
		}

		/// <summary>Turns drawing of the MDI client back on (after a delayed redraw).</summary>
		internal void DelayedMdiClientRedraw()
		{
			this.delayedRedraw = null;
			if (!this.isDisposing)
				this.SetRedraw(true);
		}

		/// <summary>The context menu of the tabs.</summary>
		internal ContextMenu TabContextMenu { get { return this.tabContextMenu ?? (this.tabContextMenu = new ContextMenu()); } }

		/// <summary>The item of the tab context menu of a kind (made once; the index in the items is the kind).</summary>
		internal MenuItem GetMenuItem(MdiTabMenuItems kind)
		{
			if (this.menuItems == null)
			{
				string[] texts = { "&Close", "-", "New Hori&zontal Tab Group", "New &Vertical Tab Group", "Move to Ne&xt Tab Group", "Move to P&revious Tab Group", "-", "&Maximize", "-", "C&ancel" };
				this.menuItems = new MenuItem[texts.Length];
				for (int i = 0; i < texts.Length; i++)
				{
					this.menuItems[i] = new MenuItem(texts[i]);
					if (texts[i] != "-")
						this.menuItems[i].Click += this.OnTabMenuItemClick;
				}
			}
			return this.menuItems[(int)kind];
		}

		/// <summary>Shows the context menu of a tab at a point of a control.</summary>
		internal void ShowTabContextMenu(MdiTab tab, Control control, Point location, MdiTabContextMenu menuType)
		{
			this.contextMenuTab = tab;
			this.InitializeTabContextMenu(tab, menuType);
			if (this.TabContextMenu.MenuItems.Count > 0)
				this.TabContextMenu.Show(control, location);
		}

		private void OnTabMenuItemClick(object sender, EventArgs e)
		{
			MdiTab tab = this.contextMenuTab;
			if (tab == null)
				return;
			switch (this.GetMenuType(sender as MenuItem))
			{
				case MdiTabMenuItems.Close:
					tab.Close();
					break;
				case MdiTabMenuItems.NewHorizontalGroup:
				case MdiTabMenuItems.NewVerticalGroup:
					this.MoveTabToGroup(tab, null);
					break;
				case MdiTabMenuItems.MoveToNextGroup:
					if (tab.TabGroup != null)
						this.MoveTabToGroup(tab, tab.TabGroup.NextLeafTabGroup);
					break;
				case MdiTabMenuItems.MoveToPreviousGroup:
					if (tab.TabGroup != null)
						this.MoveTabToGroup(tab, tab.TabGroup.PreviousLeafTabGroup);
					break;
				case MdiTabMenuItems.Maximize:
					this.MaximizedTabGroup = this.MaximizedTabGroup == tab.TabGroup ? null : tab.TabGroup;
					this.RefreshMaximizedTabGroupExtents();
					break;
			}
			this.contextMenuTab = null;
		}

		/// <summary>Moves a tab into a group (null: a new group after the others).</summary>
		private void MoveTabToGroup(MdiTab tab, MdiTabGroup target)
		{
			MdiTabGroup source = tab.TabGroup;
			if (target == null)
			{
				target = new MdiTabGroup();
				this.TabGroups.Add(target);
			}
			if (source != null)
			{
				source.Tabs.Remove(tab);
				if (source.Tabs.Count == 0 && !source.HasTabGroups && source.ParentCollection != null)
				{
					source.ParentCollection.Remove(source);
					this.RemoveGroupControls(source);
				}
			}
			target.Tabs.Add(tab);
			tab.TabGroup = target;
			this.lastActiveTabGroup = target;
			this.InitializeTabGroupExtents(true, true);
		}

		#endregion

		#region Properties put back by ResetComponent

		private Appearance appearance;
		private Appearance splitterAppearance;

		/// <summary>Whether groups may be made one above the other.</summary>
		public bool AllowHorizontalTabGroups { get; set; } = true;
		internal void ResetAllowHorizontalTabGroups() { this.AllowHorizontalTabGroups = true; }

		/// <summary>Whether groups may be made side by side.</summary>
		public bool AllowVerticalTabGroups { get; set; } = true;
		internal void ResetAllowVerticalTabGroups() { this.AllowVerticalTabGroups = true; }

		/// <summary>The appearance of the MDI client area.</summary>
		public Appearance Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } set { this.appearance = value; } }
		internal void ResetAppearance() { this.appearance = null; }

		/// <summary>The appearances tabs and groups refer to.</summary>
		public AppearancesCollection Appearances { get { return this.appearances ?? (this.appearances = new AppearancesCollection(this)); } }
		internal void ResetAppearances() { if (this.appearances != null) this.appearances.Clear(); }

		/// <summary>The cursor over the tabs.</summary>
		public Cursor Cursor { get; set; }
		internal void ResetCursor() { this.Cursor = null; }

		/// <summary>The image list tab images index into.</summary>
		public ImageList ImageList { get; set; }
		internal void ResetImageList() { this.ImageList = null; }

		internal void ResetImageSize() { this.ImageSize = Size.Empty; }

		/// <summary>The color drawn transparent in tab images.</summary>
		public Color ImageTransparentColor { get; set; } = Color.Magenta;
		internal void ResetImageTransparentColor() { this.ImageTransparentColor = Color.Magenta; }

		/// <summary>The most tab groups there may be (0: no limit).</summary>
		public int MaxTabGroups { get; set; }
		internal void ResetMaxTabGroups() { this.MaxTabGroups = 0; }

		internal void ResetOrientation() { this.Orientation = Orientation.Horizontal; }

		/// <summary>Whether tabs show tooltips.</summary>
		public bool ShowToolTips { get; set; } = true;
		internal void ResetShowToolTips() { this.ShowToolTips = true; }

		/// <summary>The appearance of the splitters.</summary>
		public Appearance SplitterAppearance { get { return this.splitterAppearance ?? (this.splitterAppearance = new Appearance()); } set { this.splitterAppearance = value; } }
		internal void ResetSplitterAppearance() { this.splitterAppearance = null; }

		/// <summary>The border of the splitters.</summary>
		public UIElementBorderStyle SplitterBorderStyle { get; set; }
		internal void ResetSplitterBorderStyle() { this.SplitterBorderStyle = UIElementBorderStyle.Default; }

		internal void ResetSplitterWidth() { this.SplitterWidth = 4; }

		internal void ResetTabGroups()
		{
			foreach (MdiTabGroup group in this.TabGroups.GetNestedTabGroups(true))
				foreach (MdiTab tab in group.Tabs)
				{
					tab.TabGroup = null;
					this.hiddenTabs.Add(tab);
				}
			foreach (MdiTabGroup group in this.TabGroups.GetNestedTabGroups(false))
				this.RemoveGroupControls(group);
			this.TabGroups.Clear();
		}

		internal void ResetTabGroupSettings() { this.tabGroupSettings = null; }

		internal void ResetTabSettings() { this.tabSettings = null; }

		/// <summary>Whether an ampersand in a form's caption underlines the next letter of its tab.</summary>
		public bool UseMnemonics { get; set; } = true;
		internal void ResetUseMnemonics() { this.UseMnemonics = true; }

		/// <summary>The color of the MDI client's border.</summary>
		public Color BorderColor { get; set; }
		internal void ResetBorderColor() { this.BorderColor = Color.Empty; }

		internal void ResetAllowNestedTabGroups() { this.AllowNestedTabGroups = DefaultableBoolean.Default; }

		internal void ResetMaximizedTabGroupDisplayStyle() { this.MaximizedTabGroupDisplayStyle = MaximizedMdiTabGroupDisplayStyle.Compressed; }

		internal void ResetIsActiveTabGroupMaximized() { this.MaximizedTabGroup = null; }

		/// <summary>Whether a tab group may be maximized.</summary>
		public bool AllowMaximize { get; set; }
		internal void ResetAllowMaximize() { this.AllowMaximize = false; }

		/// <summary>How images are alpha blended.</summary>
		public AlphaBlendMode AlphaBlendMode { get; set; }

		/// <summary>Whether the tabs draw flat.</summary>
		public DefaultableBoolean UseFlatMode { get; set; }

		/// <summary>Whether the tabs draw with the system theme.</summary>
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>The look of the tabs and splitters.</summary>
		public TabbedMdiViewStyle ViewStyle { get; set; }
		internal void ResetViewStyle() { this.ViewStyle = TabbedMdiViewStyle.Default; }

		/// <summary>The order Ctrl+Tab walks the tabs in.</summary>
		public MdiTabNavigationMode TabNavigationMode { get; set; }

		#endregion

		/// <summary>Lets go of the MDI parent.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.isDisposing = true;
				if (this.hookedIdle)
				{
					this.hookedIdle = false;
					Application.Idle -= this.OnApplicationIdle;
				}
				this.MdiParent = null;
			}
			base.Dispose(disposing);
		}
	}
}
