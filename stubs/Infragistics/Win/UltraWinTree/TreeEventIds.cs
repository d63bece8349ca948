// Stand-in for the missing rest of the control library: the events of the tree (TreeEventIds).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The events of the tree.</summary>
	public enum TreeEventIds
	{
		BeforeSelect, AfterSelect, BeforeExpand, AfterExpand, BeforeCollapse, AfterCollapse,
		BeforeCheck, AfterCheck, BeforeActivate, AfterActivate, BeforeLabelEdit, AfterLabelEdit,
		BeforeCellExitEditMode, SelectionDragStart, InitializeDataNode,
		DataError, BeforeNodeUpdate, AfterNodeUpdate, BeforeNodeCancelUpdate, AfterNodeCancelUpdate,
		BeforeCellEnterEditMode, AfterCellEnterEditMode, AfterCellExitEditMode
	}
}
