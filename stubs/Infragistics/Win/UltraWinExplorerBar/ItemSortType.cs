// Stand-in for the missing rest of the control library: how items are sorted.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>how items are sorted.</summary>
	public enum ItemSortType { Default, None, Ascending, Descending, Sorted }
}
