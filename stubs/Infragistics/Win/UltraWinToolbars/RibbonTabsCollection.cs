// Stand-in for the missing rest of the control library: the tabs of the ribbon.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The tabs of the ribbon, in order.</summary>
	public class RibbonTabsCollection : List<RibbonTab>
	{
		/// <summary>How many tabs show.</summary>
		public int VisibleTabsCount { get { return this.FindAll(t => t.Visible).Count; } }
	}
}
