// Stand-in for the missing rest of the control library: steps between the visible tabs of the ribbon.
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Steps between the visible tabs of the ribbon.</summary>
	public class RibbonTabManager
	{
		private readonly RibbonTabsCollection tabs;

		internal RibbonTabManager(RibbonTabsCollection tabs) { this.tabs = tabs; }

		/// <summary>The next visible tab after the tab (or the first, wrapping when asked), or null.</summary>
		public ITabItem GetNextVisibleTabItem(ITabItem tab, bool wrap) { return this.Step(tab, 1, wrap); }

		/// <summary>The visible tab before the tab (or the last, wrapping when asked), or null.</summary>
		public ITabItem GetPreviousVisibleTabItem(ITabItem tab, bool wrap) { return this.Step(tab, -1, wrap); }

		private ITabItem Step(ITabItem tab, int step, bool wrap)
		{
			int count = this.tabs.Count;
			int index = this.tabs.IndexOf(tab as RibbonTab);
			for (int i = 1; i <= count; i++)
			{
				int next = index + step * i;
				if (next < 0 || next >= count)
				{
					if (!wrap)
						return null;
					next = ((next % count) + count) % count;
				}
				if (this.tabs[next].Visible)
					return this.tabs[next];
			}
			return null;
		}
	}
}
