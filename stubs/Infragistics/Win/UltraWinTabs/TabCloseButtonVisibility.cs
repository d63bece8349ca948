// Stand-in for the missing rest of the control library: when a tab's close button is shown.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>When a tab's close button is shown.</summary>
	public enum TabCloseButtonVisibility
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Never.</summary>
		Never,
		/// <summary>Always.</summary>
		Always,
		/// <summary>While the tab is selected.</summary>
		WhenSelected,
		/// <summary>While the mouse is over the tab.</summary>
		HotTrack,
	}
}
