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
		private Control dockWithinContainerValue;
		private bool initializingValue;
		private bool visibleValue = true;
		private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
		internal readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
		private ShortcutFilter shortcutFilter;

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
			get { return this.dockWithinContainerValue; }
			set { this.dockWithinContainerValue = value; }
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

		/// <summary>Whether the layout of the toolbars is saved with the settings.</summary>
		public bool SaveSettings { get; set; }

		/// <summary>The key the settings are saved under.</summary>
		public string SettingsKey { get; set; }

		/// <summary>Loads the saved layout of the toolbars (the stand-in keeps none, so the designed layout stays).</summary>
		public void LoadComponentSettings() { }

		/// <summary>Forgets the saved layout (the stand-in keeps none).</summary>
		public void ResetComponentSettings() { }

		/// <summary>Saves the layout of the toolbars (the stand-in keeps none).</summary>
		public void SaveComponentSettings() { }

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
			Control container = this.dockWithinContainerValue;
			if (container == null)
				return 0;
			return position == DockedPosition.Left || position == DockedPosition.Right ? container.ClientSize.Height : container.ClientSize.Width;
		}

		/// <summary>Shows the toolbars again after a change.</summary>
		internal void DirtyToolbars()
		{
			if (this.initializingValue)
				return;
			foreach (UltraToolbarsDockArea area in this.dockAreas.ToArray())
				area.Rebuild();
		}

		void ISupportInitialize.BeginInit()
		{
			this.initializingValue = true;
		}

		void ISupportInitialize.EndInit()
		{
			this.initializingValue = false;
			this.DirtyToolbars();
			if (this.shortcutFilter == null && this.dockWithinContainerValue != null)
			{
				this.shortcutFilter = new ShortcutFilter(this);
				Application.AddMessageFilter(this.shortcutFilter);
			}
		}

		/// <summary>
		/// Clicks the enabled root tool whose shortcut is the key pressed in a window of the
		/// container's form; true when one was clicked.
		/// </summary>
		internal bool ProcessShortcut(Keys keyData, IntPtr targetWindow)
		{
			Control container = this.dockWithinContainerValue;
			Form form = container == null ? null : container.FindForm();
			Control target = Control.FromChildHandle(targetWindow);
			if (form == null || !container.Visible || target == null || target.FindForm() != form)
				return false;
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

		/// <summary>Watches the key messages of the application for tool shortcuts.</summary>
		private sealed class ShortcutFilter : IMessageFilter
		{
			private const int WM_KEYDOWN = 0x100;
			private const int WM_SYSKEYDOWN = 0x104;
			private readonly UltraToolbarsManager manager;

			internal ShortcutFilter(UltraToolbarsManager manager) { this.manager = manager; }

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
					return false;
				Keys keyData = (Keys)(int)m.WParam & Keys.KeyCode | Control.ModifierKeys;
				return this.manager.ProcessShortcut(keyData, m.HWnd);
			}
		}

		/// <summary>Lets go of the dock areas.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.shortcutFilter != null)
				{
					Application.RemoveMessageFilter(this.shortcutFilter);
					this.shortcutFilter = null;
				}
				foreach (Control control in new List<Control>(this.contextMenus.Keys))
					control.MouseUp -= this.OnContextMenuControlMouseUp;
				this.contextMenus.Clear();
				this.dockAreas.Clear();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
