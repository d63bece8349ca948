// Stand-in for the missing rest of the control library: the ids of the tabbed MDI manager's property changes.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Ids of the property changes of the tabbed MDI manager and its groups.</summary>
	public enum TabbedMdiPropertyIds
	{
		/// <summary>The extent of a tab group.</summary>
		Extent,
		/// <summary>The tab groups.</summary>
		TabGroups,
		/// <summary>The tabs of a group.</summary>
		Tabs,
	}
}
