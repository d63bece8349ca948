// Stand-in for the missing rest of the control library: a control that holds explorer bar items.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>A control that holds explorer bar items (the explorer bar); the items are reached through its groups.</summary>
	public interface IItemContainer
	{
	}
}
