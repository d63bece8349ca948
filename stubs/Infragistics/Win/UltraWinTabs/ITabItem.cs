// Stand-in for the missing rest of the control library: an item shown as a tab by a tab manager.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>An item shown as a tab by a tab manager.</summary>
	public interface ITabItem
	{
		/// <summary>Whether the tab shows.</summary>
		bool Visible { get; }
	}
}
