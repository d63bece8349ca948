// Stand-in for the missing rest of the control library: the public face of the dock manager (its dock areas, panes, settings and layout files).
using System;
using System.ComponentModel;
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

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
