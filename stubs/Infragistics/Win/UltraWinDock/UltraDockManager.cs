// Stand-in for the missing rest of the control library: the public face of the dock manager (its dock areas, panes, settings and layout files).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The dock manager: holds the dock areas and their panes, finds panes by key, and saves and
	/// loads the layout (each pane's caption, size and closed state) as XML.
	/// </summary>
	public partial class UltraDockManager : UltraComponentControlManagerBase, ISupportInitialize
	{
		private DockAreasCollection dockAreas;
		private PaneSettings defaultPaneSettings;
		private DockableControlPanesCollection controlPanes;

		/// <summary>Creates a dock manager.</summary>
		public UltraDockManager() { }

		/// <summary>Creates a dock manager in a container.</summary>
		public UltraDockManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>Raised after a pane was docked, undocked or floated.</summary>
		public event PaneEventHandler AfterDockChange;

		/// <summary>Raises AfterDockChange.</summary>
		protected virtual void OnAfterDockChange(PaneEventArgs e)
		{
			if (this.AfterDockChange != null)
				this.AfterDockChange(this, e);
		}

		/// <summary>The dock areas.</summary>
		public DockAreasCollection DockAreas { get { return this.dockAreas ?? (this.dockAreas = new DockAreasCollection(this)); } }

		/// <summary>The panes that show a control, in whichever dock area they sit.</summary>
		public DockableControlPanesCollection ControlPanes
		{
			get
			{
				if (this.controlPanes == null)
				{
					this.controlPanes = new DockableControlPanesCollection();
					this.controlPanes.InitControl(this);
					this.controlPanes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.controlPanes;
			}
		}

		/// <summary>Takes the control panes of a pane (or of the groups under it) into <see cref="ControlPanes"/>.</summary>
		internal void RegisterControlPanes(DockablePaneBase pane)
		{
			DockableControlPane controlPane = pane as DockableControlPane;
			if (controlPane != null)
				this.ControlPanes.Add(controlPane);
			DockableGroupPane group = pane as DockableGroupPane;
			if (group != null)
				foreach (DockablePaneBase child in group.Panes)
					this.RegisterControlPanes(child);
		}

		/// <summary>Whether the manager is on a designer's surface.</summary>
		internal bool IsDesignMode { get { return this.DesignMode; } }

		/// <summary>Whether the manager is being written out by a designer.</summary>
		internal bool IsSerializing { get { return false; } }

		/// <summary>Whether a pane comes from a base form's manager (never at run time).</summary>
		internal bool IsInheritedPane(DockablePaneBase pane) { return false; }

		/// <summary>A control pane left the manager: it leaves the group that showed it.</summary>
		internal void ControlPaneRemoved(DockableControlPane pane)
		{
			if (pane.parentGroup != null)
				pane.parentGroup.Panes.Remove(pane);
			pane.manager = null;
		}

		/// <summary>The settings every pane starts from.</summary>
		public PaneSettings DefaultPaneSettings { get { return this.defaultPaneSettings ?? (this.defaultPaneSettings = new PaneSettings()); } }

		/// <summary>The control that hosts the dock areas.</summary>
		public Control HostControl { get; set; }

		/// <summary>Whether panes show a close button.</summary>
		public bool ShowCloseButton { get; set; } = true;

		/// <summary>Whether disabled buttons are shown.</summary>
		public bool ShowDisabledButtons { get; set; } = true;

		/// <summary>Whether panes show a menu button.</summary>
		public DefaultableBoolean ShowMenuButton { get; set; }

		/// <summary>Whether the tabs of unpinned panes are compressed.</summary>
		public bool CompressUnpinnedTabs { get; set; } = true;

		/// <summary>The drop indicators while a pane is dragged.</summary>
		public DragIndicatorStyle DragIndicatorStyle { get; set; }

		/// <summary>How a pane looks while dragged.</summary>
		public DragWindowStyle DragWindowStyle { get; set; }

		/// <summary>The look of the windows.</summary>
		public WindowStyle WindowStyle { get; set; }

		/// <summary>The style library used.</summary>
		public string StyleLibraryName { get; set; }

		/// <summary>The key under which settings are saved.</summary>
		public string SettingsKey { get; set; }

		/// <summary>The pane with a key in any dock area, or null.</summary>
		public DockableControlPane PaneFromKey(string key)
		{
			foreach (DockAreaPane area in this.DockAreas)
			{
				DockableControlPane pane = FindPane(area, key);
				if (pane != null)
					return pane;
			}
			return null;
		}

		private static DockableControlPane FindPane(DockableGroupPane group, string key)
		{
			foreach (DockablePaneBase pane in group.Panes)
			{
				DockableControlPane controlPane = pane as DockableControlPane;
				if (controlPane != null && string.Equals(controlPane.Key ?? string.Empty, key ?? string.Empty, StringComparison.OrdinalIgnoreCase))
					return controlPane;
				DockableGroupPane child = pane as DockableGroupPane;
				if (child != null)
				{
					DockableControlPane found = FindPane(child, key);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		/// <summary>Saves the layout (caption, size and closed state of each pane) to an XML file.</summary>
		public void SaveAsXML(string filename)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("DockLayout");
			doc.AppendChild(root);
			foreach (DockAreaPane area in this.DockAreas)
			{
				XmlElement areaElement = doc.CreateElement("DockArea");
				areaElement.SetAttribute("Location", area.DockedLocation.ToString());
				root.AppendChild(areaElement);
				SavePanes(doc, areaElement, area);
			}
			doc.Save(filename);
		}

		private static void SavePanes(XmlDocument doc, XmlElement parent, DockableGroupPane group)
		{
			foreach (DockablePaneBase pane in group.Panes)
			{
				XmlElement element = doc.CreateElement("Pane");
				element.SetAttribute("Key", pane.Key ?? string.Empty);
				element.SetAttribute("Text", pane.Text ?? string.Empty);
				element.SetAttribute("Width", pane.Size.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
				element.SetAttribute("Height", pane.Size.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
				element.SetAttribute("Closed", pane.Closed ? "true" : "false");
				parent.AppendChild(element);
				if (pane is DockableGroupPane)
					SavePanes(doc, element, (DockableGroupPane)pane);
			}
		}

		/// <summary>Loads a layout saved by SaveAsXML and applies it to the panes with the same keys.</summary>
		public void LoadFromXML(string filename)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(filename);
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "DockLayout")
				throw new XmlException("The file holds no dock layout.");
			this.isLoadingFromStream = true;
			try
			{
				foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("Pane"))
				{
					DockableControlPane pane = this.PaneFromKey(element.GetAttribute("Key"));
					if (pane == null)
						continue;
					int width, height;
					if (int.TryParse(element.GetAttribute("Width"), out width) && int.TryParse(element.GetAttribute("Height"), out height))
						pane.Size = new System.Drawing.Size(width, height);
					pane.Closed = element.GetAttribute("Closed") == "true";
				}
			}
			finally
			{
				this.isLoadingFromStream = false;
			}
		}

		void ISupportInitialize.BeginInit()
		{
			this.initializeCount++;
			this.OnBeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			if (this.initializeCount > 0)
				this.initializeCount--;
			this.OnEndInit();
		}

		#region State of the manager

		private int initializeCount;
		private int updateCount;
		private int isInViewSuspendCount;
		private int panesCollectionVersion;
		private bool isDisposing;
		private bool isTogglingMdiChildState;
		private bool isLoadingFromStream;
		private bool visible = true;
		private bool enabled = true;
		private int hostControlLayoutCount;
		private IAsyncResult delayedOverlayInvalidation;
		private DockableGroupPane activeGroupBeingClosed;
		private DockableControlPane activePane;
		private DockableControlPane flyoutPane;

		/// <summary>Whether the manager is between BeginInit and EndInit.</summary>
		internal bool IsInitializing { get { return this.initializeCount > 0; } }

		/// <summary>Whether the manager's controls are being set up from InitializeComponent.</summary>
		internal bool InitializingComponent { get { return this.initializeCount > 0; } }

		/// <summary>Whether initialization is over (or never began).</summary>
		internal bool IsInitialized { get { return this.initializeCount == 0; } }

		/// <summary>Whether the manager is being disposed.</summary>
		internal bool IsDisposing { get { return this.isDisposing; } }

		/// <summary>Whether a layout is being loaded.</summary>
		internal bool IsLoadingFromStream { get { return this.isLoadingFromStream; } }

		/// <summary>Whether an update (BeginUpdate) is running.</summary>
		internal bool IsUpdating { get { return this.updateCount > 0; } }

		/// <summary>Whether layout waits for an update or a suspended host to end.</summary>
		internal bool IsLayoutSuspended { get { return this.updateCount > 0 || this.hostControlLayoutCount > 0; } }

		/// <summary>How the dock areas share the host.</summary>
		public DockAreaLayoutStyle LayoutStyle { get; set; }

		/// <summary>Whether floating panes hide while the host form is not active.</summary>
		public bool HideFloatingPanesWhenDeactivated { get; set; } = true;

		/// <summary>Whether the manager's controls show.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value)
					return;
				this.visible = value;
				this.ChangeControlsVisibleState();
			}
		}

		/// <summary>Whether the manager's controls are enabled.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (this.enabled == value)
					return;
				this.enabled = value;
				this.ChangeControlsEnabledState();
			}
		}

		/// <summary>Holds off layout of the host until EndUpdate.</summary>
		public void BeginUpdate()
		{
			if (this.updateCount++ == 0)
				this.SuspendHostControlLayout();
		}

		/// <summary>Ends an update; the last one lays out the host.</summary>
		public void EndUpdate()
		{
			if (this.updateCount == 0)
				return;
			if (--this.updateCount == 0)
				this.ResumeHostControlLayout(true);
		}

		/// <summary>Holds off the checks of which panes can be seen.</summary>
		internal void SuspendIsInViewEvents() { this.isInViewSuspendCount++; }

		/// <summary>Ends a hold of the checks; the last one checks every pane when asked.</summary>
		internal void ResumeIsInViewEvents(bool verify)
		{
			if (this.isInViewSuspendCount > 0)
				this.isInViewSuspendCount--;
			if (this.isInViewSuspendCount == 0 && verify)
				this.VerifyIsInViewState();
		}

		/// <summary>Works out for every control pane whether it can be seen.</summary>
		internal void VerifyIsInViewState()
		{
			if (this.isInViewSuspendCount > 0)
				return;
			foreach (DockableControlPane pane in this.ControlPanes)
				pane.VerifyIsInViewState();
		}

		/// <summary>The pane that has focus, or null.</summary>
		public DockableControlPane ActivePane
		{
			get { return this.activePane; }
			internal set { this.activePane = value; }
		}

		/// <summary>The unpinned pane slid out, or null.</summary>
		internal DockableControlPane FlyoutPane
		{
			get { return this.flyoutPane; }
			set
			{
				this.flyoutPane = value;
				this.OnFlyoutSizeChanged(value);
			}
		}

		/// <summary>Counts a change of the panes (their set or their places).</summary>
		internal void IncrementPanesCollectionVersion() { this.panesCollectionVersion++; }

		/// <summary>Makes sure every pane of the dock areas is among the control panes.</summary>
		internal void UpdatePanesCollection()
		{
			foreach (DockAreaPane area in this.DockAreas)
				this.RegisterControlPanes(area);
		}

		/// <summary>Takes out the dock areas that hold no control pane any more.</summary>
		internal void RemoveUnreferencedDockAreas()
		{
			for (int i = this.DockAreas.Count - 1; i >= 0; i--)
			{
				DockAreaPane area = this.DockAreas[i];
				if (!HoldsControlPane(area))
				{
					this.DockAreas.Remove(area);
					if (area.Container != null && !area.Container.IsDisposed)
						area.Container.Visible = false;
				}
			}
		}

		private static bool HoldsControlPane(DockableGroupPane group)
		{
			foreach (DockablePaneBase pane in group.Panes)
			{
				if (pane is DockableControlPane)
					return true;
				if (pane is DockableGroupPane && HoldsControlPane((DockableGroupPane)pane))
					return true;
			}
			return false;
		}

		/// <summary>Whether a component comes from a base form on a designer's surface (never at run time).</summary>
		internal bool IsInheritedDesignComponent(IComponent component) { return false; }

		#endregion

		#region Events

		/// <summary>Raised when a pane is set up the first time.</summary>
		public event InitializePaneEventHandler InitializePane;

		/// <summary>Raised when a property of the manager (or of its sub-objects) changes.</summary>
		public event Infragistics.Win.PropertyChangedEventHandler PropertyChanged;

		/// <summary>Marks the pane set up and raises InitializePane.</summary>
		protected virtual void OnInitializePane(InitializePaneEventArgs e)
		{
			e.Pane.IsInitialized = true;
			if (this.InitializePane != null)
				this.InitializePane(this, e);
		}

		/// <summary>Raises PropertyChanged for a property of the manager, caused by a sub-object change.</summary>
		internal void NotifyPropChange(PropertyIds propId, Infragistics.Shared.PropChangeInfo trigger)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(new Infragistics.Shared.PropChangeInfo(this, propId, trigger)));
		}

		private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		/// <summary>The handler the manager hooks to its sub-objects' changes.</summary>
		internal Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get { return this.subObjectPropChangeHandler ?? (this.subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged)); }
		}

		private void OnOffice2007ColorSchemeChanged(object sender, EventArgs e)
		{
			this.OnAppStyleChanged();
		}

		private void OnMenuPopup(object sender, EventArgs e)
		{
			ContextMenu menu = sender as ContextMenu;
			DockableControlPane pane = this.ActivePane;
			if (menu == null)
				return;
			foreach (MenuItem item in menu.MenuItems)
				item.Enabled = pane != null;
		}

		#endregion

		#region Appearances and settings

		private AppearancesCollection appearances;
		private AppearanceHolder unpinnedTabAreaAppearanceHolder;
		private AppearanceHolder splitterBarAppearanceHolder;
		private GroupSettings defaultGroupSettings;
		private Infragistics.Shared.SubObjectBase navigatorSettings;

		/// <summary>The appearances panes and areas refer to.</summary>
		public AppearancesCollection Appearances
		{
			get
			{
				if (this.appearances == null)
				{
					this.appearances = new AppearancesCollection(this);
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearances;
			}
		}

		/// <summary>The appearance of the unpinned tab areas.</summary>
		public AppearanceBase UnpinnedTabAreaAppearance
		{
			get
			{
				if (this.unpinnedTabAreaAppearanceHolder == null)
				{
					this.unpinnedTabAreaAppearanceHolder = new AppearanceHolder();
					this.unpinnedTabAreaAppearanceHolder.Collection = this.Appearances;
					this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.unpinnedTabAreaAppearanceHolder.Appearance;
			}
		}

		/// <summary>The appearance of the splitter bars.</summary>
		public AppearanceBase SplitterBarAppearance
		{
			get
			{
				if (this.splitterBarAppearanceHolder == null)
				{
					this.splitterBarAppearanceHolder = new AppearanceHolder();
					this.splitterBarAppearanceHolder.Collection = this.Appearances;
					this.splitterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.splitterBarAppearanceHolder.Appearance;
			}
		}

		/// <summary>Whether an appearance of the unpinned tab areas was made.</summary>
		internal bool HasUnpinnedTabAreaAppearance { get { return this.unpinnedTabAreaAppearanceHolder != null && this.unpinnedTabAreaAppearanceHolder.HasAppearance; } }

		/// <summary>Whether an appearance of the splitter bars was made.</summary>
		internal bool HasSplitterBarAppearance { get { return this.splitterBarAppearanceHolder != null && this.splitterBarAppearanceHolder.HasAppearance; } }

		/// <summary>The settings every group pane starts from.</summary>
		public GroupSettings DefaultGroupSettings
		{
			get
			{
				if (this.defaultGroupSettings == null)
				{
					this.defaultGroupSettings = new GroupSettings();
					this.defaultGroupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.defaultGroupSettings;
			}
		}

		#endregion

		#region Controls of the manager

		private AutoHideControl autoHideControl;
		private readonly UnpinnedTabArea[] tabAreas = CreateTabAreas();
		private readonly List<FloatingWindowContainer> floatingWindows = new List<FloatingWindowContainer>();
		private readonly List<MdiChildFormBase> mdiChildForms = new List<MdiChildFormBase>();
		private readonly Dictionary<Control, Control> parentManager = new Dictionary<Control, Control>();
		private Form hookedHostControlForm;
		private Form hookedMdiParent;
		private List<MdiChildFormBase> childFormsToShow;
		private ContextMenu contextMenuManager;
		private ToolTip tooltip;
		private List<Image> paneButtonImages;
		private List<System.IO.Stream> paneButtonImageStreams;

		private static UnpinnedTabArea[] CreateTabAreas()
		{
			DockStyle[] sides = { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom };
			UnpinnedTabArea[] areas = new UnpinnedTabArea[sides.Length];
			for (int i = 0; i < sides.Length; i++)
				areas[i] = new UnpinnedTabArea { Dock = sides[i] };
			return areas;
		}

		/// <summary>Takes an unpinned tab area the form made for its side, in place of the manager's own.</summary>
		internal void RegisterTabArea(UnpinnedTabArea area)
		{
			int index = Array.IndexOf(new[] { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom }, area.Dock);
			if (index >= 0)
				this.tabAreas[index] = area;
		}

		/// <summary>The unpinned tab area at the side of a pane's dock area.</summary>
		internal UnpinnedTabArea GetUnpinnedAreaForPane(DockablePaneBase pane)
		{
			DockAreaPane area = pane.DockAreaPane;
			DockStyle side = area != null ? DockAreaPane.DockedLocationToDockStyle(area.DockedLocation) : DockStyle.Left;
			foreach (UnpinnedTabArea tabArea in this.tabAreas)
				if (tabArea.Dock == side)
					return tabArea;
			return this.tabAreas[0];
		}

		/// <summary>The control that slides out unpinned panes (made on first use, on the host).</summary>
		internal AutoHideControl AutoHideControl
		{
			get
			{
				if (this.autoHideControl == null)
				{
					this.autoHideControl = new AutoHideControl();
					this.autoHideControl.Owner = this;
					this.autoHideControl.Visible = false;
					if (this.HostControl != null)
						this.HostControl.Controls.Add(this.autoHideControl);
				}
				return this.autoHideControl;
			}
		}

		/// <summary>The docking area controls of the manager on the host.</summary>
		internal IEnumerable<WindowDockingArea> WindowDockingAreas
		{
			get
			{
				List<WindowDockingArea> areas = new List<WindowDockingArea>();
				if (this.HostControl != null)
					foreach (Control control in this.HostControl.Controls)
					{
						WindowDockingArea area = control as WindowDockingArea;
						if (area != null && (area.Owner == this || area.Owner == null))
							areas.Add(area);
					}
				return areas;
			}
		}

		/// <summary>The windows of the floating dock areas.</summary>
		internal IList<FloatingWindowContainer> FloatingWindows { get { return this.floatingWindows; } }

		/// <summary>The MDI child forms that show panes.</summary>
		internal IList<MdiChildFormBase> MdiChildForms { get { return this.mdiChildForms; } }

		/// <summary>Whether panes may show as MDI child forms (the host is an MDI parent, outside a designer).</summary>
		internal bool CanCreateMdiChildForms
		{
			get { return !this.DesignMode && this.HostControl is Form && ((Form)this.HostControl).IsMdiContainer; }
		}

		/// <summary>Makes the MDI child form that shows a pane.</summary>
		internal MdiChildFormBase CreateMdiChildForm(DockableControlPane pane)
		{
			MdiChildForm form = new MdiChildForm(pane);
			this.mdiChildForms.Add(form);
			return form;
		}

		/// <summary>Whether the MDI child form of a pane is to show: its pane open and the manager visible.</summary>
		internal bool IsMdiChildVisible(MdiChildFormBase form)
		{
			MdiChildForm childForm = form as MdiChildForm;
			return this.Visible && (childForm == null || childForm.Pane.IsVisible);
		}

		private void OnMdiParentLoad(object sender, EventArgs e)
		{
			if (this.hookedMdiParent != null)
			{
				this.hookedMdiParent.Load -= this.OnMdiParentLoad;
				this.hookedMdiParent.Disposed -= this.OnMdiParentDisposed;
				this.hookedMdiParent = null;
			}
			List<MdiChildFormBase> forms = this.childFormsToShow;
			this.childFormsToShow = null;
			if (forms != null)
				foreach (MdiChildFormBase form in forms)
					if (!form.IsDisposed)
						form.Visible = this.IsMdiChildVisible(form);
		}

		private void OnMdiParentDisposed(object sender, EventArgs e)
		{
			if (this.hookedMdiParent != null)
			{
				this.hookedMdiParent.Load -= this.OnMdiParentLoad;
				this.hookedMdiParent.Disposed -= this.OnMdiParentDisposed;
				this.hookedMdiParent = null;
			}
			this.childFormsToShow = null;
		}

		/// <summary>Moves a control into a new parent, remembering the parent it had first.</summary>
		internal void ReparentControl(Control control, Control newParent)
		{
			if (control == null || control.Parent == newParent)
				return;
			if (!this.parentManager.ContainsKey(control))
				this.parentManager[control] = control.Parent;
			if (newParent == null)
			{
				if (control.Parent != null)
					control.Parent.Controls.Remove(control);
			}
			else
				newParent.Controls.Add(control);
		}

		/// <summary>The dockable window that holds a pane's control, made when it has none.</summary>
		internal Control GetPaneContainer(DockableControlPane pane)
		{
			if (pane.Container == null)
				this.CreatePaneContainer(pane, null);
			return pane.Container;
		}

		/// <summary>Makes the dockable window of a pane and puts the pane's control in it.</summary>
		internal void CreatePaneContainer(DockableControlPane pane, WindowDockingArea dockArea)
		{
			if (pane.Container == null)
			{
				DockableWindow window = new DockableWindow();
				window.Owner = this;
				window.Text = pane.Text;
				if (!pane.Size.IsEmpty)
					window.Size = pane.Size;
				pane.Container = window;
			}
			if (pane.Control != null && pane.Control.Parent != pane.Container)
			{
				pane.Control.Dock = DockStyle.Fill;
				this.ReparentControl(pane.Control, pane.Container);
			}
			pane.Container.Visible = !pane.Closed;
			pane.Container.Dock = DockStyle.Fill;
		}

		/// <summary>The docking area control of a dock area, made on the host when it has none.</summary>
		internal WindowDockingArea CreateDockAreaContainer(DockAreaPane area)
		{
			WindowDockingArea control = area.Container as WindowDockingArea;
			if (control == null)
			{
				control = new WindowDockingArea();
				control.Owner = this;
				control.DockAreaPane = area;
				if (!area.Size.IsEmpty)
					control.Size = area.Size;
				control.Dock = DockAreaPane.DockedLocationToDockStyle(area.DockedLocation);
				if (this.HostControl != null)
					this.HostControl.Controls.Add(control);
			}
			return control;
		}

		/// <summary>Shows or hides the floating windows (hidden whenever the manager is).</summary>
		internal void ResetFloatingWindowVisibility(bool makeVisible)
		{
			foreach (FloatingWindowContainer window in this.floatingWindows)
			{
				if (window.IsDisposed)
					continue;
				window.Visible = makeVisible && this.Visible && (window.DockAreaPane == null || window.DockAreaPane.IsVisible);
			}
		}

		/// <summary>Lays out and redraws the docking areas (and, when asked, the floating windows).</summary>
		internal void InvalidatePaneControls(bool dirtyElements, bool update, bool floatingWindowsToo)
		{
			foreach (WindowDockingArea area in this.WindowDockingAreas)
			{
				if (dirtyElements)
					area.PerformLayout();
				area.Invalidate(true);
				if (update)
					area.Update();
			}
			if (floatingWindowsToo)
				foreach (FloatingWindowContainer window in this.floatingWindows)
					if (!window.IsDisposed)
						window.Invalidate(true);
		}

		/// <summary>Redraws the unpinned tab areas, sizing them again when asked.</summary>
		internal void InvalidateUnpinnedTabAreas(bool resize, bool update)
		{
			foreach (UnpinnedTabArea area in this.tabAreas)
			{
				if (resize && area.Parent != null)
					area.UpdateSize();
				area.Invalidate();
				if (update && area.IsHandleCreated)
					area.Update();
			}
		}

		/// <summary>Redraws the control that slides out unpinned panes.</summary>
		internal void InvalidateAutoHideControl(bool resize, bool update)
		{
			if (this.autoHideControl == null || this.autoHideControl.IsDisposed)
				return;
			if (resize)
				this.autoHideControl.ResynchronizeFlyoutSize();
			this.autoHideControl.Invalidate(true);
			if (update && this.autoHideControl.IsHandleCreated)
				this.autoHideControl.Update();
		}

		/// <summary>Makes the pane tabs of the docking areas measure or draw again.</summary>
		internal void DirtyTabManagers(Utilities.TabManagerChangeType changeType)
		{
			if (changeType == Utilities.TabManagerChangeType.None)
				return;
			foreach (WindowDockingArea area in this.WindowDockingAreas)
			{
				if ((changeType & Utilities.TabManagerChangeType.AllMetrics) != 0)
					area.PerformLayout();
				area.Invalidate(true);
			}
		}

		/// <summary>Makes the tabs of the unpinned tab areas measure or draw again.</summary>
		internal void DirtyUnpinnedTabManagers(Utilities.TabManagerChangeType changeType)
		{
			if (changeType == Utilities.TabManagerChangeType.None)
				return;
			this.InvalidateUnpinnedTabAreas((changeType & Utilities.TabManagerChangeType.AllMetrics) != 0, false);
		}

		/// <summary>Forgets the settings saved under the settings key (none are kept apart from the XML layout).</summary>
		internal void DeleteSavedManagerSettings() { }

		#endregion

		#region Licence, image list, settings and serialization

		private Infragistics.Shared.UltraLicense license;

		/// <summary>The licence of the component; none is held.</summary>
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License { get { return this.license; } }

		/// <summary>The image list pane images index into.</summary>
		public ImageList ImageList { get; set; }

		/// <summary>Whether the layout is saved when the manager is disposed.</summary>
		public bool SaveSettings
		{
			get { return this.saveSettings; }
			set { this.saveSettings = value; }
		}

		private bool saveSettings;

		/// <summary>Loads the saved settings (none are kept apart from the XML layout).</summary>
		public void LoadComponentSettings() { }

		/// <summary>Puts the settings back.</summary>
		public void ResetComponentSettings() { }

		/// <summary>Saves the settings (none are kept apart from the XML layout).</summary>
		public void SaveComponentSettings() { }

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { this.GetObjectData(info, context); }

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) { this.OnDeserialization(sender); }

		#endregion
	}
}
