// Stand-in for the missing rest of the control library: the ribbon of a toolbars manager (its caption area, tabs and groups).
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The ribbon of a toolbars manager: shown or not, its caption area, and its tabs (each holding
	/// groups of tools) as plain lists. The stand-in draws no ribbon; the toolbars show as toolbars.
	/// </summary>
	public class UltraRibbon
	{
		private readonly UltraToolbarsManager manager;
		private RibbonMetrics metrics;
		private bool captionAreaDirty;
		private bool captionElementDirty;

		internal UltraRibbon(UltraToolbarsManager manager) { this.manager = manager; }

		/// <summary>The manager of the ribbon.</summary>
		public UltraToolbarsManager ToolbarsManager { get { return this.manager; } }

		/// <summary>Whether the ribbon is shown.</summary>
		public bool Visible { get; set; }

		private readonly RibbonTabsCollection tabs = new RibbonTabsCollection();
		private RibbonTabManager tabManager;
		private KeyTipManager keyTipManager;
		private RibbonTab selectedTab;

		/// <summary>The tabs of the ribbon.</summary>
		public RibbonTabsCollection Tabs { get { return this.tabs; } }

		/// <summary>The selected tab (the first visible one until another is selected).</summary>
		public RibbonTab SelectedTab
		{
			get { return this.selectedTab != null && this.tabs.Contains(this.selectedTab) ? this.selectedTab : this.tabs.Find(t => t.Visible); }
			set { this.selectedTab = value; }
		}

		/// <summary>Whether the ribbon shows only its tabs.</summary>
		public bool IsMinimized { get; set; }

		/// <summary>Whether the ribbon shows: visible and its manager shown.</summary>
		internal bool VisibleResolved { get { return this.Visible && this.manager.Visible; } }

		/// <summary>Steps between the visible tabs.</summary>
		internal RibbonTabManager TabManager { get { return this.tabManager ?? (this.tabManager = new RibbonTabManager(this.tabs)); } }

		/// <summary>The tab the designer shows for adding tabs (none at run time).</summary>
		internal RibbonTab DesignerAddTab { get { return null; } }

		/// <summary>The key tips of the ribbon (made on first use).</summary>
		internal KeyTipManager KeyTipManager { get { return this.keyTipManager ?? (this.keyTipManager = new KeyTipManager()); } }

		/// <summary>Whether the key tips were made.</summary>
		internal bool HasKeyTipManager { get { return this.keyTipManager != null; } }

		/// <summary>The MDI child's ribbon whose tabs show after this ribbon's, or null.</summary>
		internal UltraRibbon MergedChildRibbon { get; private set; }

		/// <summary>Merges the MDI child's ribbon: its tabs show after this ribbon's.</summary>
		internal void MergeMdiChild(UltraRibbon child) { this.MergedChildRibbon = child; }

		/// <summary>Closes the popups opened from the ribbon.</summary>
		internal void CloseAllPopups() { this.manager.PopupManager.CloseAllPopups(true); }

		/// <summary>The measures of the ribbon.</summary>
		public RibbonMetrics Metrics { get { return this.metrics ?? (this.metrics = new RibbonMetrics()); } }

		/// <summary>Whether the caption area (with the form's caption) shows: when the ribbon is visible.</summary>
		internal bool IsCaptionAreaVisible { get { return this.Visible; } }

		/// <summary>The top dock area, which holds the ribbon.</summary>
		internal UltraToolbarsDockArea RibbonContainer
		{
			get
			{
				foreach (UltraToolbarsDockArea area in this.manager.dockAreas)
					if (area.DockedPosition == DockedPosition.Top)
						return area;
				return null;
			}
		}

		/// <summary>Marks the caption area for drawing again.</summary>
		internal void DirtyCaptionArea()
		{
			this.captionAreaDirty = true;
			this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.CaptionAreaHeight);
			UltraToolbarsDockArea container = this.RibbonContainer;
			if (container != null)
				container.Invalidate();
		}

		/// <summary>Marks the caption element for building again.</summary>
		internal void DirtyRibbonCaptionElement()
		{
			this.captionElementDirty = true;
			UltraToolbarsDockArea container = this.RibbonContainer;
			if (container != null)
				container.Invalidate();
		}

		/// <summary>Whether the caption area or element waits to be drawn again.</summary>
		internal bool IsCaptionDirty { get { return this.captionAreaDirty || this.captionElementDirty; } }
	}
}
