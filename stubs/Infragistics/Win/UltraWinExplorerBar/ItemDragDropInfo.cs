// Stand-in for the missing rest of the control library: where a dragged explorer bar item would be dropped.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Where a dragged item would be dropped: next to which item and on which side.</summary>
	internal class ItemDragDropInfo
	{
		/// <summary>The item the drop goes next to, or null when no drag is on.</summary>
		internal UltraExplorerBarItem DropItem { get; set; }

		/// <summary>The side of the drop item.</summary>
		internal ItemPosition DropPosition { get; set; } = ItemPosition.Next;
	}
}
