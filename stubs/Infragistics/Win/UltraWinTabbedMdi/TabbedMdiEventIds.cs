// Stand-in for the missing rest of the control library: the ids of the tabbed MDI manager's events.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Ids of the events of the tabbed MDI manager.</summary>
	public enum TabbedMdiEventIds
	{
		/// <summary>A tab is set up for a form.</summary>
		InitializeTab,
		/// <summary>A tab was activated.</summary>
		TabActivated,
	}
}
