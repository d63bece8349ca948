// Stand-in for the missing rest of the control library: the events of the explorer bar.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The events of the explorer bar.</summary>
	public enum UltraExplorerBarEventIds
	{
		/// <summary>ActiveItemChanged.</summary>
		ActiveItemChanged,
		/// <summary>BeforeNavigationOptionsDialogDisplayed.</summary>
		NavigationOptionsDialogDisplaying
	}
}
