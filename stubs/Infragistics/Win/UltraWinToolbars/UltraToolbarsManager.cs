// Stand-in for the missing rest of the control library: the public face of the toolbars manager (its tools, toolbars, events and popups).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The toolbars manager: holds the root tools and the toolbars, shows the toolbars in its dock
	/// areas, raises ToolClick with the clicked tool, and opens popup menus.
	/// </summary>
	public partial class UltraToolbarsManager : UltraComponentControlManagerBase, ISupportInitialize, System.Configuration.IPersistComponentSettings
	{
		private ToolsCollection tools;
		private ToolbarsCollection toolbars;
		private OptionSetsCollection optionSets;
		private ToolbarSettings toolbarSettings;
		private NavigationToolbar navigationToolbar;
		private ToolbarsEventManager eventManager;
		private Control dockWithinContainer;
		private bool initializing;
		private bool visibleValue = true;
		private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
		internal readonly DockAreaList dockAreas = new DockAreaList();

		/// <summary>The dock areas of the manager.</summary>
		internal sealed class DockAreaList : List<UltraToolbarsDockArea>
		{
			/// <summary>The number of dock areas.</summary>
			internal int Length { get { return this.Count; } }
		}

		/// <summary>Creates a toolbars manager.</summary>
		public UltraToolbarsManager() { }

		/// <summary>Creates a toolbars manager in a container.</summary>
		public UltraToolbarsManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		#region Events

		/// <summary>Raised when a tool is clicked, with the tool (and its key).</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>Raised before a popup tool opens.</summary>
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;

		/// <summary>Raised when the value of a tool changes.</summary>
		public event ToolEventHandler ToolValueChanged;

		/// <summary>Raised before the navigation toolbar moves to another place.</summary>
		public event BeforeNavigationEventHandler BeforeNavigation;

		/// <summary>Raised when the mouse enters an element.</summary>
		public event UIElementEventHandler MouseEnterElement;

		/// <summary>Raised when the mouse leaves an element.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Turns the events on and off.</summary>
		public ToolbarsEventManager EventManager
		{
			get
			{
				if (this.eventManager == null)
					this.eventManager = new ToolbarsEventManager();
				return this.eventManager;
			}
		}

		/// <summary>Raises ToolClick.</summary>
		protected internal virtual void OnToolClick(ToolClickEventArgs e)
		{
			if (this.ToolClick != null && this.EventManager.AllEventsEnabled)
				this.ToolClick(this, e);
		}

		/// <summary>Raises BeforeToolDropdown.</summary>
		protected internal virtual void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
		{
			if (this.BeforeToolDropdown != null && this.EventManager.AllEventsEnabled)
				this.BeforeToolDropdown(this, e);
		}

		/// <summary>Raises ToolValueChanged.</summary>
		protected internal virtual void OnToolValueChanged(ToolEventArgs e)
		{
			if (this.ToolValueChanged != null && this.EventManager.AllEventsEnabled)
				this.ToolValueChanged(this, e);
		}

		/// <summary>Raises BeforeNavigation.</summary>
		protected internal virtual void OnBeforeNavigation(BeforeNavigationEventArgs e)
		{
			if (this.BeforeNavigation != null && this.EventManager.AllEventsEnabled)
				this.BeforeNavigation(this, e);
		}

		/// <summary>Raises MouseEnterElement.</summary>
		protected virtual void OnMouseEnterElement(UIElementEventArgs e)
		{
			if (this.MouseEnterElement != null && this.EventManager.AllEventsEnabled)
				this.MouseEnterElement(this, e);
		}

		/// <summary>Raises MouseLeaveElement.</summary>
		protected virtual void OnMouseLeaveElement(UIElementEventArgs e)
		{
			if (this.MouseLeaveElement != null && this.EventManager.AllEventsEnabled)
				this.MouseLeaveElement(this, e);
		}

		#endregion

		#region Collections

		/// <summary>The root tools.</summary>
		public ToolsCollection Tools
		{
			get
			{
				if (this.tools == null)
					this.tools = new ToolsCollection(this);
				return this.tools;
			}
		}

		/// <summary>The toolbars.</summary>
		public ToolbarsCollection Toolbars
		{
			get
			{
				if (this.toolbars == null)
					this.toolbars = new ToolbarsCollection(this);
				return this.toolbars;
			}
		}

		/// <summary>The option sets of the state buttons.</summary>
		public OptionSetsCollection OptionSets
		{
			get
			{
				if (this.optionSets == null)
					this.optionSets = new OptionSetsCollection();
				return this.optionSets;
			}
		}

		/// <summary>The settings of all toolbars.</summary>
		public ToolbarSettings ToolbarSettings
		{
			get
			{
				if (this.toolbarSettings == null)
					this.toolbarSettings = new ToolbarSettings();
				return this.toolbarSettings;
			}
		}

		/// <summary>The navigation toolbar.</summary>
		public NavigationToolbar NavigationToolbar
		{
			get
			{
				if (this.navigationToolbar == null)
				{
					this.navigationToolbar = new NavigationToolbar(this);
					this.navigationToolbar.Visible = false;
				}
				return this.navigationToolbar;
			}
		}

		#endregion

		#region Properties

		/// <summary>The control whose sides hold the dock areas.</summary>
		public Control DockWithinContainer
		{
			get { return this.dockWithinContainer; }
			set
			{
				this.dockWithinContainer = value;
				if (value != null)
					this.RegisterManager();
			}
		}

		/// <summary>The type the container derives from.</summary>
		public Type DockWithinContainerBaseType { get; set; }

		/// <summary>Flags kept for the designer.</summary>
		public int DesignerFlags { get; set; }

		/// <summary>The size of small images.</summary>
		public Size ImageSizeSmall { get; set; } = new Size(16, 16);

		/// <summary>The size of large images.</summary>
		public Size ImageSizeLarge { get; set; } = new Size(32, 32);

		/// <summary>Small images by index.</summary>
		public ImageList ImageListSmall { get; set; }

		/// <summary>Large images by index.</summary>
		public ImageList ImageListLarge { get; set; }

		/// <summary>Whether the toolbars are locked in place.</summary>
		public bool LockToolbars { get; set; }

		/// <summary>The delay before menus show all their tools.</summary>
		public int ShowFullMenusDelay { get; set; }

		/// <summary>Whether menus always show all their tools.</summary>
		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

		/// <summary>Whether the quick customize button is shown.</summary>
		public bool ShowQuickCustomizeButton { get; set; }

		/// <summary>What the user may customize.</summary>
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

		/// <summary>Whether the application style applies.</summary>
		public bool UseAppStyling { get; set; }

		/// <summary>Whether the system themes are used.</summary>
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>Whether the toolbars are drawn flat.</summary>
		public DefaultableBoolean UseFlatMode { get; set; }

		/// <summary>The style library used.</summary>
		public string StyleLibraryName { get; set; }

		/// <summary>The appearance of the toolbars (made on first use, so callers can set its colors).</summary>
		public Appearance Appearance
		{
			get { if (this.toolbarsAppearance == null) this.toolbarsAppearance = new Appearance(); return this.toolbarsAppearance; }
			set { this.toolbarsAppearance = value; }
		}
		private Appearance toolbarsAppearance;

		/// <summary>The filter that draws elements its own way.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }


		/// <summary>Whether the toolbars are shown.</summary>
		public bool Visible
		{
			get { return this.visibleValue; }
			set
			{
				this.visibleValue = value;
				this.DirtyToolbars();
			}
		}

		#endregion

		#region Methods

		/// <summary>Opens the popup menu tool with the key at the mouse position.</summary>
		public void ShowPopup(string key) { this.ShowPopup(key, null); }

		/// <summary>Opens the popup menu tool with the key at the mouse position, over a control.</summary>
		public void ShowPopup(string key, Control owner)
		{
			PopupMenuTool popup = this.Tools[key] as PopupMenuTool;
			if (popup == null)
				throw new ArgumentException("The tool '" + key + "' is not a popup menu tool.", "key");
			popup.ShowPopup(Cursor.Position, owner);
		}

		/// <summary>Opens the popup menu tool with the key when the control is right-clicked.</summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			if (control == null)
				return;
			if (!this.contextMenus.ContainsKey(control))
				control.MouseUp += this.OnContextMenuControlMouseUp;
			if (string.IsNullOrEmpty(key))
			{
				this.contextMenus.Remove(control);
				control.MouseUp -= this.OnContextMenuControlMouseUp;
			}
			else
				this.contextMenus[control] = key;
		}

		/// <summary>The key of the popup menu tool set as the control's context menu, or null.</summary>
		public string GetContextMenuUltra(Control control)
		{
			string key;
			return control != null && this.contextMenus.TryGetValue(control, out key) ? key : null;
		}

		private void OnContextMenuControlMouseUp(object sender, MouseEventArgs e)
		{
			string key;
			if (e.Button == MouseButtons.Right && this.contextMenus.TryGetValue((Control)sender, out key) && this.Tools.Exists(key))
				this.ShowPopup(key, (Control)sender);
		}

		/// <summary>The room (width or height) of the side of the container.</summary>
		public int GetDockWidth(DockedPosition position)
		{
			foreach (UltraToolbarsDockArea area in this.dockAreas)
				if (area.DockedPosition == position)
					return position == DockedPosition.Left || position == DockedPosition.Right ? area.Height : area.Width;
			Control container = this.dockWithinContainer;
			if (container == null)
				return 0;
			return position == DockedPosition.Left || position == DockedPosition.Right ? container.ClientSize.Height : container.ClientSize.Width;
		}

		/// <summary>Shows the toolbars again after a change.</summary>
		internal void DirtyToolbars()
		{
			if (this.initializing)
				return;
			foreach (UltraToolbarsDockArea area in this.dockAreas.ToArray())
				area.Rebuild();
		}

		void ISupportInitialize.BeginInit()
		{
			this.initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			this.EndInitImpl();
		}

		#region Initialization (called by the library's own EndInitImpl)

		private bool formEventsAlreadyHooked;
		private Form onParentChangedForm;
		private bool deserializedObjectsNeedToBeHookedUp;
		private bool designerHostTransactionCloseHooked;
		private CustomizeDialog customizeDialog;
		private bool messageFilterAdded;
		private Control formLoadHooked;

		/// <summary>The designer host of the manager's site, or null at run time.</summary>
		internal System.ComponentModel.Design.IDesignerHost DesignerHost
		{
			get { return this.Site == null ? null : this.Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost; }
		}

		/// <summary>The form that holds the container, or null.</summary>
		internal Form FindForm()
		{
			Control container = this.dockWithinContainer;
			return container == null ? null : container as Form ?? container.FindForm();
		}

		/// <summary>The container (a form or user control) the dock areas sit in.</summary>
		internal Control FindContainer() { return this.dockWithinContainer; }

		/// <summary>Sub-objects get their manager when they are added, so nothing is left to hook up.</summary>
		private void HookupAllSubObjects() { }

		/// <summary>Objects read from a saved layout are hooked up as they are added.</summary>
		private void HookupDeserializedObjects() { this.HookupAllSubObjects(); }

		/// <summary>The dock areas show the toolbars.</summary>
		private void InitializeDockAreaToolbars() { this.DirtyToolbars(); }

		/// <summary>Hooks the form's Load event, which shows the toolbars.</summary>
		private void HookEndInitForm(Form form) { this.HookLoad(form); }

		/// <summary>Hooks the user control's Load event, which shows the toolbars.</summary>
		private void HookEndInitUserControl(UserControl control) { this.HookLoad(control); }

		private void HookLoad(Control control)
		{
			if (this.formLoadHooked == control)
				return;
			this.formLoadHooked = control;
			Form form = control as Form;
			if (form != null)
				form.Load += this.OnFormLoad;
			else if (control is UserControl)
				((UserControl)control).Load += this.OnFormLoad;
		}

		/// <summary>The container loaded: the dock areas show their toolbars.</summary>
		private void OnFormLoad(object sender, EventArgs e) { this.InitializeDockAreaToolbars(); }

		/// <summary>The form moved to another parent (an MDI parent): its toolbars show again.</summary>
		private void OnFormParentChanged(object sender, EventArgs e) { this.DirtyToolbars(); }

		/// <summary>Tools take the visible state of their toolbars from the toolbars themselves here.</summary>
		private void SyncAssociatedObjectsVisibleState() { }

		/// <summary>Tools take the enabled state from their shared props here.</summary>
		private void SyncAssociatedObjectsEnabledState() { }

		/// <summary>Forgets the cached style (the stand-in caches none).</summary>
		private void ResetCachedResolvedStyle() { }

		/// <summary>Sibling components take the style of the manager (none here).</summary>
		private void RefreshPreferredViewStyleOnSiblingComponents() { }

		/// <summary>Glass is not supported here.</summary>
		private void DelayedRefreshGlass() { }

		/// <summary>Initialization finished: the toolbars show and the manager watches key messages for its shortcuts.</summary>
		private void OnEndInit()
		{
			this.DirtyToolbars();
			if (!this.messageFilterAdded && this.dockWithinContainer != null && !this.DesignMode)
			{
				this.messageFilterAdded = true;
				this.isEnabled = true;
				Application.AddMessageFilter(this);
			}
		}

		// Designer hooks: the designer host is only there at design time.
		private void HookComponentChangeService() { }
		private void RegisterDockWithinContainer() { }
		private void OnDesignerHost_Activated(object sender, EventArgs e) { }
		private void OnDesignerHost_Deactivated(object sender, EventArgs e) { }
		private void OnDesignerHost_LoadComplete(object sender, EventArgs e) { this.InitializeDockAreaToolbars(); }
		private void OnDesignerHostTransactionClosing(object sender, System.ComponentModel.Design.DesignerTransactionCloseEventArgs e) { }
		private void OnDesignerHostTransactionClose(object sender, System.ComponentModel.Design.DesignerTransactionCloseEventArgs e) { }

		/// <summary>Watches whether the container's Load event was raised while it lives.</summary>
		private sealed class LoadEventWatcher : IDisposable
		{
			private readonly UltraToolbarsManager manager;
			private readonly bool loadedBefore;

			internal LoadEventWatcher(UltraToolbarsManager manager)
			{
				this.manager = manager;
				this.loadedBefore = IsLoaded(manager.dockWithinContainer);
			}

			private static bool IsLoaded(Control container) { return container != null && container.IsHandleCreated && container.Visible; }

			/// <summary>Whether the container has already loaded (so hooking Load is too late).</summary>
			internal bool WasLoadFired { get { return this.loadedBefore || IsLoaded(this.manager.dockWithinContainer); } }

			public void Dispose() { }
		}

		/// <summary>The customize dialog (never opened by the stand-in).</summary>
		private sealed class CustomizeDialog
		{
			internal void OnToolbarsManagerInitialized(UltraToolbarsManager manager) { }
		}

		#endregion

		#region Keyboard (called by the library's own message filter)

		private ToolsCollection mergedTools;

		/// <summary>The tools an MDI child's merge added (placeholders standing for the child's tools).</summary>
		internal ToolsCollection MergedTools { get { return this.mergedTools ?? (this.mergedTools = new ToolsCollection(this)); } }

		private bool isEnabled = true;
		private KeyDownInfo currentKeyDownInfo;
		private bool altKeyPending;
		private bool contextMenuShiftF10KeyPending;
		private bool remainInHotkeyModeOnAltKeyUp;
		private bool hideKeyTipsOnF10KeyUp;
		private bool isInHotkeyMode;
		private UltraToolbar toolbarBeingDragged;
		private ToolBase toolBeingEdited;
		private IntPtr hookHandle;
		private NativeWindowMethods.HookProc hookCallBack;
		private static readonly object HookSyncObject = new object();
		private readonly List<PopupControlBase> popupControls = new List<PopupControlBase>();
		private PopupManagerImpl popupManager;

		/// <summary>The characters of the key being pressed.</summary>
		private sealed class KeyDownInfo
		{
			internal char[] Characters = new char[0];
		}

		/// <summary>
		/// Whether the container's form is the active window: the active form, or the active MDI
		/// child of the active form, or the form holding the focus.
		/// </summary>
		internal bool IsFormActiveInternal
		{
			get
			{
				Form form = this.FindForm();
				if (form == null || !form.Visible)
					return false;
				Form active = Form.ActiveForm;
				if (active == form || form.ContainsFocus)
					return true;
				return active != null && form.IsMdiChild && form.MdiParent == active && active.ActiveMdiChild == form;
			}
		}

		/// <summary>Clicks the enabled root tool whose shortcut is the key with the modifiers; true when one was clicked.</summary>
		private bool TryProcessShortcut(int keyCode, Keys modifierKeys)
		{
			Keys keyData = ((Keys)keyCode & Keys.KeyCode) | modifierKeys;
			foreach (ToolBase tool in this.Tools)
			{
				SharedProps props = tool.SharedProps;
				if (props.Shortcut != Shortcut.None && (Keys)props.Shortcut == keyData && props.Enabled && props.Visible)
				{
					tool.OnClick();
					return true;
				}
			}
			return false;
		}

		/// <summary>The open popup of the manager's own kind (the stand-in's menus are tool strips, so none).</summary>
		internal PopupControlBase CurrentPopupControl { get { return this.popupControls.Count > 0 ? this.popupControls[this.popupControls.Count - 1] : null; } }

		/// <summary>The open popups of the manager's own kind.</summary>
		internal List<PopupControlBase> PopupControls { get { return this.popupControls; } }

		/// <summary>Closes the open popups.</summary>
		internal PopupManagerImpl PopupManager { get { return this.popupManager ?? (this.popupManager = new PopupManagerImpl(this)); } }

		/// <summary>Closes the manager's popups.</summary>
		internal sealed class PopupManagerImpl
		{
			private readonly UltraToolbarsManager manager;
			internal PopupManagerImpl(UltraToolbarsManager manager) { this.manager = manager; }

			/// <summary>Closes every open popup.</summary>
			internal void CloseAllPopups() { this.CloseAllPopups(true); }

			/// <summary>Closes every open popup.</summary>
			internal void CloseAllPopups(bool clearActiveTool)
			{
				foreach (PopupControlBase popup in this.manager.popupControls.ToArray())
					popup.Hide();
				this.manager.popupControls.Clear();
				if (clearActiveTool)
					this.manager.ActiveTool = null;
			}
		}

		/// <summary>Whether the ribbon's key tips are shown (never: key tips are not shown here).</summary>
		internal bool AreKeyTipsShown { get { return this.HasRibbon && this.Ribbon.HasKeyTipManager && this.Ribbon.KeyTipManager.AreKeyTipsShown; } }

		/// <summary>Whether Office 2007 behaviour is enforced (no).</summary>
		internal bool EnforceOffice2007Resolution { get { return false; } }

		/// <summary>The tool under the mouse or with the keyboard.</summary>
		internal ToolBase ActiveTool { get; set; }

		/// <summary>The tool owner with the mouse capture.</summary>
		internal object ToolOwnerWithCapture { get { return this.toolOwnerWithCapture; } set { this.toolOwnerWithCapture = value; } }

		/// <summary>The tool being edited in place.</summary>
		internal ToolBase ToolBeingEdited { get { return this.toolBeingEdited; } }

		/// <summary>The object with the keyboard focus in the toolbars.</summary>
		internal object ObjectWithFocus { get; set; }

		/// <summary>The toolbar being dragged.</summary>
		internal UltraToolbar ToolbarBeingDragged { get { return this.toolbarBeingDragged; } }

		/// <summary>The tool being resized (none: the stand-in does not resize tools).</summary>
		internal ToolBase ToolBeingResized { get { return null; } }

		/// <summary>The tool being dragged (none: the stand-in does not drag tools).</summary>
		internal ToolBase ToolBeingDragged { get { return null; } }

		/// <summary>Whether the customize dialog is open.</summary>
		internal bool Customizing { get { return this.customizing; } }

		/// <summary>Whether the user may customize in that way.</summary>
		internal bool IsCustomizeOptionEnabled(RuntimeCustomizationOptions option) { return (this.RuntimeCustomizationOptions & option) == option && option != 0; }

		/// <summary>Goes into hotkey mode (the menu's mnemonics show).</summary>
		internal void EnterHotkeyMode() { this.isInHotkeyMode = true; }

		/// <summary>Leaves hotkey mode.</summary>
		internal void ExitHotkeyMode() { this.ExitHotkeyMode(true); }

		/// <summary>Leaves hotkey mode.</summary>
		internal void ExitHotkeyMode(bool restoreFocus)
		{
			if (!this.isInHotkeyMode)
				return;
			this.isInHotkeyMode = false;
			this.ActiveTool = null;
		}

		/// <summary>Moves the keyboard to the first menu of the main menu bar, or back; true when handled.</summary>
		internal bool ToggleFirstMenuItemFocus()
		{
			foreach (UltraToolbarsDockArea area in this.dockAreas)
				foreach (Control child in area.Controls)
				{
					MenuStrip menu = child as MenuStrip;
					if (menu != null && menu.Items.Count > 0)
					{
						ToolStripDropDownItem first = menu.Items[0] as ToolStripDropDownItem;
						if (first != null && first.DropDown.Visible)
							first.DropDown.Close();
						else
							menu.Items[0].Select();
						return true;
					}
				}
			return false;
		}

		/// <summary>
		/// Whether an unhandled key is eaten: while a popup of the manager's own kind is open (the
		/// stand-in's menus are tool strips, which take their own keys).
		/// </summary>
		internal bool ShouldKeyMessageBeEaten() { return this.CurrentPopupControl != null; }

		/// <summary>Moves between tools with navigation keys: the tool strips do that themselves, so not handled here.</summary>
		internal bool ProcessNavigationKey(Keys key, bool fromKeyDown) { return false; }

		/// <summary>Clicks the tool of the open menu with the mnemonic; true when one was found.</summary>
		internal bool ProcessMnemonic(char key)
		{
			return false;
		}

		/// <summary>Escape closes the open popups; true when one was closed.</summary>
		internal bool ProcessEscapeKey(bool fromKeyDown)
		{
			if (this.CurrentPopupControl == null)
			{
				this.ExitHotkeyMode();
				return false;
			}
			this.PopupManager.CloseAllPopups(true);
			return true;
		}

		/// <summary>A mouse button went down: leaves tool editing.</summary>
		internal void ProcessPreMouseDown(ref Message msg) { this.toolBeingEdited = null; }

		/// <summary>Docks the dragged toolbar where it was let go (the stand-in drags none).</summary>
		internal void OnDragToolbarMove() { this.toolbarBeingDragged = null; }

		/// <summary>Hides the tool tip of the toolbars.</summary>
		internal void HideToolTip() { }

		/// <summary>The ribbon item with the focus loses it.</summary>
		internal void ClearRibbonItemWithFocus()
		{
			if (this.ObjectWithFocus == this.ribbon)
				this.ObjectWithFocus = null;
		}

		/// <summary>The element of a dock area under the screen point, or null.</summary>
		internal UIElement DockAreaElementFromScreenPoint(Point screenPoint)
		{
			return null;
		}

		/// <summary>The tool under the screen point, or null.</summary>
		internal ToolBase ToolFromPoint(Point screenPoint)
		{
			foreach (UltraToolbarsDockArea area in this.dockAreas)
			{
				if (!area.IsHandleCreated)
					continue;
				foreach (Control child in area.Controls)
				{
					ToolStrip strip = child as ToolStrip;
					if (strip == null)
						continue;
					ToolStripItem item = strip.GetItemAt(strip.PointToClient(screenPoint));
					if (item != null && item.Tag is ToolBase)
						return (ToolBase)item.Tag;
				}
			}
			return null;
		}

		/// <summary>Tells accessibility clients about a change (nothing listens here).</summary>
		internal void NotifyAccessibilityClients(AccessibleEvents eventId) { }

		/// <summary>The root tool of a tool (the tool itself when it is a root tool).</summary>
		internal ToolBase GetParentRootTool(ToolBase tool) { return tool == null ? null : tool.RootTool; }

		/// <summary>The form's frame needs no subclassing for the standard frame.</summary>
		private void CheckIfFormSubclasserNeeded() { }

		/// <summary>Takes the form's border style into the display style.</summary>
		private void SynchronizeFormBorderStyle(bool force)
		{
			Form form = this.FindForm();
			if (form != null && form.FormBorderStyle == FormBorderStyle.None)
				this.currentFormDisplayStyle = FormDisplayStyle.Standard;
		}

		private delegate void SynchronizeFormDisplayStyleDelegate(bool force);

		#endregion

		#region Saved settings (called by the library's own LoadComponentSettings and SaveComponentSettings)

		private bool saveSettings;
		private string settingsKey;
		private SaveSettingsFormat saveSettingsFormat = SaveSettingsFormat.Binary;
		private UltraToolbarsManagerApplicationSettings settings;

		/// <summary>The saved settings under the settings key.</summary>
		private UltraToolbarsManagerApplicationSettings Settings
		{
			get { return this.settings ?? (this.settings = new UltraToolbarsManagerApplicationSettings(this, this.settingsKey)); }
		}

		/// <summary>Writes the layout (each toolbar's key, place, row, column and visibility) as XML.</summary>
		internal void SaveAsXml(System.IO.Stream stream, bool forSettings)
		{
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { CloseOutput = false });
			writer.WriteStartElement("ToolbarsLayout");
			foreach (UltraToolbar toolbar in this.Toolbars)
			{
				writer.WriteStartElement("Toolbar");
				writer.WriteAttributeString("Key", toolbar.Key ?? string.Empty);
				writer.WriteAttributeString("DockedPosition", toolbar.DockedPosition.ToString());
				writer.WriteAttributeString("DockedRow", toolbar.DockedRow.ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteAttributeString("DockedColumn", toolbar.DockedColumn.ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Visible", toolbar.Visible ? "true" : "false");
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.Flush();
		}

		/// <summary>Writes the layout in binary form (the XML layout, as bytes).</summary>
		internal void SaveAsBinary(System.IO.Stream stream, bool forSettings) { this.SaveAsXml(stream, forSettings); }

		/// <summary>Reads a layout written by <see cref="SaveAsXml"/> into the toolbars of the same keys.</summary>
		internal void LoadFromXml(System.IO.Stream stream)
		{
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			document.Load(stream);
			foreach (System.Xml.XmlElement element in document.DocumentElement.SelectNodes("Toolbar"))
			{
				string key = element.GetAttribute("Key");
				if (!this.Toolbars.Exists(key))
					continue;
				UltraToolbar toolbar = this.Toolbars[key];
				toolbar.DockedPosition = (DockedPosition)Enum.Parse(typeof(DockedPosition), element.GetAttribute("DockedPosition"));
				toolbar.DockedRow = int.Parse(element.GetAttribute("DockedRow"), System.Globalization.CultureInfo.InvariantCulture);
				toolbar.DockedColumn = int.Parse(element.GetAttribute("DockedColumn"), System.Globalization.CultureInfo.InvariantCulture);
				toolbar.Visible = element.GetAttribute("Visible") == "true";
			}
			this.DirtyToolbars();
		}

		/// <summary>Reads a layout written by <see cref="SaveAsBinary"/>.</summary>
		internal void LoadFromBinary(System.IO.Stream stream) { this.LoadFromXml(stream); }

		#endregion

		#region Form frame, ribbon and system menu (called by the library's own form subclasser)

		private UltraRibbon ribbon;
		internal SystemMenuTool captionSystemMenu;
		internal bool isCaptionSystemMenuDirty;
		internal FormDisplayStyle currentFormDisplayStyle = FormDisplayStyle.Standard;
		internal bool isDisposing;
		internal bool isInResize;
		internal bool updatingFormRegion;
		private WmPaintEvents mdiParentInvalidationFlags;
		private static readonly List<WeakReference> allManagers = new List<WeakReference>();

		/// <summary>The ribbon of the manager (made on first use, hidden until shown).</summary>
		public UltraRibbon Ribbon { get { return this.ribbon ?? (this.ribbon = new UltraRibbon(this)); } }

		/// <summary>Whether the manager shows a ribbon.</summary>
		internal bool HasRibbon { get { return this.ribbon != null && this.ribbon.Visible; } }

		/// <summary>The system menu shown from the ribbon's caption area (made on first use from the form's window menu).</summary>
		internal SystemMenuTool CaptionSystemMenu
		{
			get
			{
				Form form = this.dockWithinContainer as Form;
				if (form == null || !this.HasRibbon)
					return null;
				if (this.captionSystemMenu == null || this.isCaptionSystemMenuDirty)
				{
					this.captionSystemMenu = new SystemMenuTool(null, IntPtr.Zero, SystemMenuSource.Form);
					this.captionSystemMenu.manager = this;
					this.captionSystemMenu.PopuplateMenu(true);
					this.isCaptionSystemMenuDirty = false;
				}
				return this.captionSystemMenu;
			}
		}

		/// <summary>The look of the toolbars (the stand-in's tool strips draw as Office 2003).</summary>
		public ToolbarStyle Style { get; set; }

		/// <summary>The look of the toolbars, Default resolved to Office 2003.</summary>
		internal ToolbarStyle StyleResolved { get { return this.Style == ToolbarStyle.Default ? ToolbarStyle.Office2003 : this.Style; } }

		/// <summary>Whether the look is other than Office 2000.</summary>
		internal bool IsNonOffice2000Style { get { return this.StyleResolved != ToolbarStyle.Office2000; } }

		/// <summary>How the form's frame is drawn.</summary>
		internal FormDisplayStyle CurrentFormDisplayStyle { get { return this.currentFormDisplayStyle; } }

		/// <summary>How the form's frame is drawn, Default resolved: the standard frame.</summary>
		internal FormDisplayStyle FormDisplayStyleResolved
		{
			get { return this.currentFormDisplayStyle == FormDisplayStyle.Default ? FormDisplayStyle.Standard : this.currentFormDisplayStyle; }
		}

		/// <summary>Whether the manager draws a rounded frame for its form.</summary>
		internal bool IsFormRounded
		{
			get { return ToolbarsManagerUtilities.ShouldToolbarsManagerRenderCustomGlassArea(this.FormDisplayStyleResolved); }
		}

		/// <summary>The width of the rounded frame's border.</summary>
		internal int RoundedFormBorderWidth { get { return this.IsFormRounded ? 4 : 0; } }

		/// <summary>Whether the form has a glass area the manager extends (never here).</summary>
		internal bool HasGlassArea { get { return false; } }

		/// <summary>Whether glass is supported (never here).</summary>
		internal bool IsGlassSupportedResolved { get { return false; } }

		/// <summary>Whether the manager's form is a tab of a tabbed MDI manager (the stand-in tracks none).</summary>
		internal bool IsTabbedMdiChild { get { return false; } }

		/// <summary>Whether the application is active, as its form's caption last said.</summary>
		internal bool IsApplicationActive { get; set; } = true;

		/// <summary>Whether the manager is on a designer's surface.</summary>
		internal bool IsDesignMode { get { return this.DesignMode; } }

		/// <summary>Whether the manager was disposed.</summary>
		internal bool IsDisposed { get; private set; }

		/// <summary>The last non-client hit-test code of the form.</summary>
		internal int LastNCHitTestCode { get; set; }

		/// <summary>Whether paint messages of the MDI parent are held back.</summary>
		internal bool PreventMdiParentPaintProcessing { get; set; }

		/// <summary>Whether menus open to the right-to-left side.</summary>
		internal bool RightAlignedMenusResolved
		{
			get { return this.dockWithinContainer != null && this.dockWithinContainer.RightToLeft == RightToLeft.Yes; }
		}

		/// <summary>Remembers which paint messages of the MDI parent were held back.</summary>
		internal void UpdateMdiParentInvalidationFlags(WmPaintEvents events) { this.mdiParentInvalidationFlags |= events; }

		/// <summary>Draws the dock areas again after the mouse left or entered them during a resize.</summary>
		internal void RefreshEnteredElementsOnDockAreas()
		{
			foreach (UltraToolbarsDockArea area in this.dockAreas)
				area.Invalidate();
		}

		/// <summary>Draws the glass area again (there is none here).</summary>
		internal void RefreshGlass() { }

		/// <summary>Sets the form's region for a rounded frame (the standard frame needs none).</summary>
		internal void UpdateFormRegion()
		{
			Form form = this.dockWithinContainer as Form;
			if (form == null || !this.IsFormRounded || this.updatingFormRegion)
				return;
			this.updatingFormRegion = true;
			try { form.Region = null; }
			finally { this.updatingFormRegion = false; }
		}

		/// <summary>Opens the form's system menu from the ribbon's caption; true when it was shown.</summary>
		internal bool ShowSystemMenu(bool viaKeyboard, Form form)
		{
			SystemMenuTool menu = this.CaptionSystemMenu;
			if (menu == null || form == null)
				return false;
			Point location = viaKeyboard ? form.PointToScreen(Point.Empty) : Cursor.Position;
			menu.ShowPopup(location, form);
			return true;
		}

		/// <summary>The manager whose container is the form, or null.</summary>
		internal static UltraToolbarsManager FromForm(Form form)
		{
			if (form == null)
				return null;
			lock (allManagers)
			{
				foreach (WeakReference reference in allManagers)
				{
					UltraToolbarsManager manager = reference.Target as UltraToolbarsManager;
					if (manager != null && !manager.IsDisposed && manager.dockWithinContainer == form)
						return manager;
				}
			}
			return null;
		}

		/// <summary>Makes the form build its window again (so a changed frame applies).</summary>
		internal static void ForceRecreateHandle(Form form)
		{
			if (form == null || !form.IsHandleCreated)
				return;
			System.Reflection.MethodInfo recreate = typeof(Control).GetMethod("RecreateHandle",
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			recreate.Invoke(form, null);
		}

		/// <summary>Keeps the manager in the list that <see cref="FromForm"/> searches.</summary>
		private void RegisterManager()
		{
			lock (allManagers)
			{
				allManagers.RemoveAll(r => !r.IsAlive);
				foreach (WeakReference reference in allManagers)
					if (reference.Target == this)
						return;
				allManagers.Add(new WeakReference(this));
			}
		}

		#endregion

		#region MDI child merging and layout loading (called by the library's own merge and load code)

		private UltraToolbarsManager activeMdiChildManager;
		private UltraToolbarsManager newMdiChildInitializing;
		private UltraToolbarsManager mdiParentManager;
		private bool mdiMergeable = true;
		private bool isMergingMdiChild;
		private bool isInitializingDockAreasAfterBecommingInactiveMdiChild;
		private bool isActiveMdiChildManagerChanging;
		private bool hasBeenMergedAtLeastOnce;
		private bool formLoadProcessingDone;
		private bool loading;
		private bool customizing;
		private bool lastHideToolbarsSetting;
		private int loadVersion;
		private int cachedToolsVersion = -1;
		private int toolLayoutVersion;
		private object toolOwnerWithCapture;
		private UltraTaskPaneToolbar lastActiveTaskPane;
		private Form nonManagedActiveMdiChildForm;
		private Form hookedMdiChildForm;
		private Microsoft.Win32.UserPreferenceChangedEventHandler userPreferenceChangedHandler;
		private MiniToolbar miniToolbar;
		private List<ToolBase> cachedToolsList;
		private readonly List<FloatingToolbarWindowBase> floatingWindows = new List<FloatingToolbarWindowBase>();
		private static Image defaultFormImage;

		/// <summary>Whether the manager's tools merge into its MDI parent's manager.</summary>
		public bool MdiMergeable { get { return this.mdiMergeable; } set { this.mdiMergeable = value; } }

		/// <summary>Whether the manager merges (mergeable and not on a designer's surface).</summary>
		internal bool MdiMergeableResolved { get { return this.mdiMergeable && !this.DesignMode; } }

		/// <summary>The manager of the active MDI child merged into this one, or null.</summary>
		public UltraToolbarsManager ActiveMdiChildManager { get { return this.activeMdiChildManager; } }

		/// <summary>The manager of the MDI parent this one is merged into, or null.</summary>
		internal UltraToolbarsManager MdiParentManagerInternal { get { return this.mdiParentManager; } }

		/// <summary>Sets the manager of the MDI parent this one is merged into.</summary>
		internal void InternalSetMdiParentManager(UltraToolbarsManager parent) { this.mdiParentManager = parent; }

		/// <summary>The active MDI child form that has no manager of its own.</summary>
		private void SetNonManagedActiveMdiChildForm(Form form) { this.nonManagedActiveMdiChildForm = form; }

		/// <summary>Hooks the active MDI child's closing so its tools leave the merge.</summary>
		private void HookActiveMdiChildEvents(Form form)
		{
			if (this.hookedMdiChildForm == form)
				return;
			if (this.hookedMdiChildForm != null)
				this.hookedMdiChildForm.FormClosed -= this.OnActiveMdiChildClosed;
			this.hookedMdiChildForm = form;
			if (form != null)
				form.FormClosed += this.OnActiveMdiChildClosed;
		}

		private void OnActiveMdiChildClosed(object sender, FormClosedEventArgs e)
		{
			((Form)sender).FormClosed -= this.OnActiveMdiChildClosed;
			this.hookedMdiChildForm = null;
			this.InternalSetActiveMdiChildManager(null, false);
		}

		/// <summary>The toolbars show again for the active MDI child's window state.</summary>
		private void CheckMdiChildWindowState() { this.DirtyToolbars(); }

		/// <summary>Puts back the parent's own menus after a merge ended.</summary>
		private void RestoreMenus()
		{
			this.DisconnectMergedTools();
			this.DirtyToolbars();
		}

		/// <summary>The toolbar that shows the maximized MDI child's system menu: the main menu bar.</summary>
		internal UltraToolbarBase SystemMenuToolbar { get { return this.MainMenuBar; } }

		/// <summary>The main menu bar, or null.</summary>
		internal UltraToolbar MainMenuBar
		{
			get
			{
				foreach (UltraToolbar toolbar in this.Toolbars)
					if (toolbar.IsMainMenuBar)
						return toolbar;
				return null;
			}
		}

		/// <summary>The mini toolbar (made on first use).</summary>
		internal MiniToolbar MiniToolbar { get { return this.miniToolbar ?? (this.miniToolbar = new MiniToolbar()); } }

		/// <summary>Whether the manager has a mini toolbar.</summary>
		internal bool HasMiniToolbar { get { return this.miniToolbar != null; } }

		/// <summary>Whether the manager shows a navigation toolbar.</summary>
		internal bool HasNavigationToolbar { get { return this.navigationToolbar != null && this.navigationToolbar.Visible; } }

		/// <summary>The root tools sorted by key (kept until the tools change).</summary>
		internal List<ToolBase> CachedToolsList
		{
			get
			{
				if (this.cachedToolsList == null || this.cachedToolsVersion != this.Tools.Count)
				{
					this.cachedToolsList = new List<ToolBase>();
					foreach (ToolBase tool in this.Tools)
						this.cachedToolsList.Add(tool);
					this.cachedToolsList.Sort(new ToolListComparer());
					this.cachedToolsVersion = this.Tools.Count;
				}
				return this.cachedToolsList;
			}
		}

		/// <summary>Orders tools by key (ignoring case), as merging pairs them.</summary>
		private sealed class ToolListComparer : IComparer<ToolBase>
		{
			public int Compare(ToolBase x, ToolBase y) { return string.Compare(x.Key, y.Key, StringComparison.OrdinalIgnoreCase); }
		}

		/// <summary>How the child's tool merges with the parent's tool of the same key: the child's setting, else the parent's, else Add (MergeItems for menus).</summary>
		private MenuMergeType ResolveMergeType(ToolBase parentTool, ToolBase childTool)
		{
			if (childTool.SharedProps.MergeType != MenuMergeType.Default)
				return childTool.SharedProps.MergeType;
			if (parentTool.SharedProps.MergeType != MenuMergeType.Default)
				return parentTool.SharedProps.MergeType;
			return parentTool is PopupMenuTool && childTool is PopupMenuTool ? MenuMergeType.MergeItems : MenuMergeType.Add;
		}

		/// <summary>The merged menus show the child's tools after their own (by the tools' keys).</summary>
		private void MergeMdiChildMenuTools()
		{
			foreach (ToolBase tool in this.Tools)
			{
				PopupMenuTool menu = tool as PopupMenuTool;
				PopupMenuTool childMenu = menu == null ? null : this.FindChildTool(menu.Key) as PopupMenuTool;
				if (childMenu == null || menu.IsReplacedByMdiChildMenu)
					continue;
				foreach (ToolBase childTool in childMenu.Tools)
					if (menu.Tools.IndexOf(childTool.Key) < 0)
						menu.Tools.Add(new MdiMergePlaceholderTool(childTool.Key) { mergedChildTool = childTool });
			}
		}

		private ToolBase FindChildTool(string key)
		{
			UltraToolbarsManager child = this.activeMdiChildManager;
			return child != null && child.Tools.Exists(key) ? child.Tools[key] : null;
		}

		/// <summary>The merged toolbars show again with their tools.</summary>
		private void MergeMdiChildToolbarTools() { this.DirtyToolbars(); }

		/// <summary>Takes the merged tools out again (placeholders leave, hidden tools show).</summary>
		private void DisconnectMergedTools()
		{
			foreach (ToolBase tool in this.Tools)
			{
				tool.IsHiddenByMdiMerge = false;
				tool.InternalSetUnderlyingTool(null);
				PopupMenuTool menu = tool as PopupMenuTool;
				if (menu != null)
				{
					menu.IsReplacedByMdiChildMenu = false;
					foreach (ToolBase item in menu.Tools.CloneIntoList())
						if (item is MdiMergePlaceholderTool)
							menu.Tools.Remove(item);
				}
			}
			this.MergedTools.Clear();
			foreach (UltraToolbar toolbar in this.Toolbars)
				if (toolbar.IsMdiMergeToolbar)
					toolbar.IsHiddenByMdiMerge = true;
		}

		/// <summary>The merged toolbars take their places in the dock areas.</summary>
		private void AddToolbarsToDockArea(List<UltraToolbar> toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars)
				this.AddToolbarToDockArea(toolbar);
		}

		/// <summary>The toolbar takes its place in its dock area.</summary>
		private void AddToolbarToDockArea(UltraToolbar toolbar)
		{
			toolbar.InitialDockPending = false;
			this.DirtyToolbars();
		}

		/// <summary>The toolbar leaves its dock area.</summary>
		private void RemoveToolbarFromDockArea(UltraToolbar toolbar) { this.DirtyToolbars(); }

		/// <summary>The dock area at the toolbar's side, or null.</summary>
		internal UltraToolbarsDockArea GetToolbarDockArea(UltraToolbar toolbar)
		{
			foreach (UltraToolbarsDockArea area in this.dockAreas)
				if (area.DockedPosition == toolbar.DockedPosition)
					return area;
			return null;
		}

		/// <summary>The floating windows of the toolbars.</summary>
		internal List<FloatingToolbarWindowBase> FloatingWindows { get { return this.floatingWindows; } }

		/// <summary>The floating window of the toolbar, or null.</summary>
		internal FloatingToolbarWindowBase GetFloatingWindow(UltraToolbar toolbar)
		{
			return this.floatingWindows.Find(w => w.Toolbar == toolbar);
		}

		/// <summary>Shows or hides the floating windows of the toolbars.</summary>
		internal void ShowFloatingWindows(bool show)
		{
			foreach (FloatingToolbarWindowBase window in this.floatingWindows)
				if (show && window.Toolbar != null && window.Toolbar.VisibleResolved)
					window.ShowNoActivate();
				else
					window.Hide();
		}

		/// <summary>Draws all the manager's areas again.</summary>
		internal void DirtyAllElements() { this.DirtyToolbars(); }

		/// <summary>Draws the manager's areas again.</summary>
		internal void DirtyChildElements(bool invalidate) { this.DirtyToolbars(); }

		/// <summary>Counts a change of the tools' layout.</summary>
		private void BumpToolLayoutVersion() { this.toolLayoutVersion++; }

		/// <summary>Ends editing in a tool.</summary>
		private void ForceExitEditMode() { this.toolBeingEdited = null; }

		/// <summary>Sets the active tool.</summary>
		private void InternalSetActiveTool(ToolBase tool, bool showToolTip, bool clearCapture)
		{
			this.ActiveTool = tool;
			if (clearCapture)
				this.toolOwnerWithCapture = null;
		}

		/// <summary>Closes the open submenus of the toolbars' menus.</summary>
		private void CloseAllOpenToolbarSubmenus()
		{
			foreach (UltraToolbarsDockArea area in this.dockAreas)
				foreach (Control child in area.Controls)
				{
					ToolStrip strip = child as ToolStrip;
					if (strip != null)
						foreach (ToolStripItem item in strip.Items)
						{
							ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
							if (dropDownItem != null && dropDownItem.DropDown.Visible)
								dropDownItem.DropDown.Close();
						}
				}
		}

		/// <summary>Moves the controls of control tools out of (false) or back into (true) the toolbars while a layout loads.</summary>
		private void ReparentContainedControls(bool restore) { if (restore) this.DirtyToolbars(); }

		/// <summary>Whether the manager is between BeginInit and EndInit.</summary>
		internal bool Initializing { get { return this.initializing; } }

		/// <summary>Whether the toolbars are hidden (the manager not shown).</summary>
		internal bool HideToolbarsResolved { get { return !this.Visible; } }

		/// <summary>The toolbars show or hide as the manager's Visible says.</summary>
		private void EvaluateToolbarVisibility()
		{
			this.lastHideToolbarsSetting = this.HideToolbarsResolved;
			this.DirtyToolbars();
		}

		/// <summary>Takes the saved toolbars' places and visibility.</summary>
		private void InitializeFrom(UltraToolbarsStreamer streamer)
		{
			foreach (UltraToolbarsStreamer.ToolbarState state in streamer.Toolbars)
			{
				if (!this.Toolbars.Exists(state.Key))
					continue;
				UltraToolbar toolbar = this.Toolbars[state.Key];
				toolbar.DockedPosition = state.DockedPosition;
				toolbar.DockedRow = state.DockedRow;
				toolbar.DockedColumn = state.DockedColumn;
				toolbar.Visible = state.Visible;
			}
		}

		/// <summary>Tells the designer about a change (none at run time).</summary>
		private void NotifyDesignEnvironmentOfChange() { }

		/// <summary>Tells the toolbars that customize mode changed.</summary>
		private void NotifyCustomizeModeChange() { this.DirtyToolbars(); }

		/// <summary>Turns the container's drawing on or off.</summary>
		private void SetRedraw(bool redraw) { NativeWindowMethods.SetRedraw(this.dockWithinContainer, redraw, redraw); }

		/// <summary>Turns the container's drawing back on after a merge.</summary>
		private void ResetDockContainerRedrawState() { this.SetRedraw(true); }

		/// <summary>The size of the toolbars' images.</summary>
		internal Size ImageSizeToolbarResolved { get { return this.ImageSizeSmall; } }

		/// <summary>An image the manager keeps at hand.</summary>
		internal Image GetCachedBitmap(CachedBitmapIndex index)
		{
			if (defaultFormImage == null)
				defaultFormImage = SystemIcons.Application.ToBitmap();
			return defaultFormImage;
		}

		/// <summary>The system's settings changed: the toolbars show again.</summary>
		private void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) { this.DirtyToolbars(); }

		#endregion

		#region Interfaces of the manager

		/// <summary>The licence of the manager (none is issued here).</summary>
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License { get { return null; } }

		/// <summary>The manager extends controls with a context menu.</summary>
		bool IExtenderProvider.CanExtend(object extendee) { return extendee is Control && !(extendee is UltraToolbarsDockArea); }

		/// <summary>The small images.</summary>
		ImageList IImageListProvider.ImageList { get { return this.ImageListSmall; } }

		/// <summary>Nothing to reset for the designer.</summary>
		void Infragistics.Shared.Serialization.ICodeDomSerializableEX.Reset() { }

		/// <summary>The manager is always written out.</summary>
		bool Infragistics.Shared.Serialization.ICodeDomSerializable.ShouldSerialize() { return true; }

		#endregion

		/// <summary>Lets go of the dock areas.</summary>
		protected override void Dispose(bool disposing)
		{
			this.isDisposing = true;
			if (disposing)
			{
				if (this.messageFilterAdded)
				{
					Application.RemoveMessageFilter(this);
					this.messageFilterAdded = false;
				}
				foreach (Control control in new List<Control>(this.contextMenus.Keys))
					control.MouseUp -= this.OnContextMenuControlMouseUp;
				this.contextMenus.Clear();
				this.dockAreas.Clear();
				this.IsDisposed = true;
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
