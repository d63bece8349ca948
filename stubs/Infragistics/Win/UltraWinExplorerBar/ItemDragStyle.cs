// Stand-in for the missing rest of the control library: how items may be dragged.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>how items may be dragged.</summary>
	public enum ItemDragStyle { Default, Disabled, None, WithinGroup, WithinAndAcrossGroups }
}
