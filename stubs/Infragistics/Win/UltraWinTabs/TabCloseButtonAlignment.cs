// Stand-in for the missing rest of the control library: where a tab's close button sits on the tab.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Where a close button sits on its tab.</summary>
	public enum TabCloseButtonAlignment
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>After the tab's content.</summary>
		AfterContent,
		/// <summary>At the tab's far edge.</summary>
		Right,
	}
}
