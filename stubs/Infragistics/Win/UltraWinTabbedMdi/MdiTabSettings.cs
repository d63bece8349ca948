// Stand-in for the missing rest of the control library: the settings of MDI tabs.
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The settings of MDI tabs.</summary>
	public class MdiTabSettings
	{
		/// <summary>Whether a tab may be closed.</summary>
		public DefaultableBoolean AllowClose { get; set; }
		/// <summary>How tabs may be dragged.</summary>
		public MdiTabDragStyle AllowDrag { get; set; }
		/// <summary>When the close button shows.</summary>
		public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
		/// <summary>Whether the form's icon shows on its tab.</summary>
		public DefaultableBoolean DisplayFormIcon { get; set; }
	}
}
