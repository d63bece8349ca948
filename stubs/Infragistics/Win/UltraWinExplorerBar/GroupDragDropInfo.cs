// Stand-in for the missing rest of the control library: where a dragged explorer bar group would be dropped.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Where a dragged group would be dropped: next to which group and on which side.</summary>
	internal class GroupDragDropInfo
	{
		/// <summary>The group the drop goes next to, or null when no drag is on.</summary>
		internal UltraExplorerBarGroup DropGroup { get; set; }

		/// <summary>The side of the drop group.</summary>
		internal ItemPosition DropPosition { get; set; } = ItemPosition.Next;
	}
}
