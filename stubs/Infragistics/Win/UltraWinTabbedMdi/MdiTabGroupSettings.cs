// Stand-in for the missing rest of the control library: the settings of MDI tab groups.
using System.Drawing;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The settings of MDI tab groups.</summary>
	public class MdiTabGroupSettings
	{
		/// <summary>Where the close button shows.</summary>
		public TabCloseButtonLocation CloseButtonLocation { get; set; }
		/// <summary>Where the tabs are placed (Default: the manager's, then at the top).</summary>
		public TabOrientation TabOrientation { get; set; }
		/// <summary>The padding of the tabs.</summary>
		public Size TabPadding { get; set; }
		/// <summary>Whether tabs may be dropped on the group.</summary>
		public bool AllowDrop { get; set; } = true;
	}
}
