// Stand-in for the missing rest of the control library: a tab of the ribbon, holding groups of tools.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tab of the ribbon: its key, caption and the keys of its groups.</summary>
	public class RibbonTab : Infragistics.Win.UltraWinTabs.ITabItem
	{
		/// <summary>Creates a tab.</summary>
		public RibbonTab(string key) { this.Key = key; }

		/// <summary>The key of the tab.</summary>
		public string Key { get; set; }

		/// <summary>The caption of the tab.</summary>
		public string Caption { get; set; }

		/// <summary>Whether the tab shows.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>The keys of the tab's groups.</summary>
		public List<string> Groups { get; } = new List<string>();
	}
}
