using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Utils = Infragistics.Win.Utilities;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Delegate the AfterCellEnterEditMode Event.
	/// </summary> 
	public delegate void AfterCellEnterEditModeEventHandler(object sender, AfterCellEnterEditModeEventArgs e);

	/// <summary>
	/// Delegate the AfterCellExitEditMode Event.
	/// </summary> 
	public delegate void AfterCellExitEditModeEventHandler(object sender, AfterCellExitEditModeEventArgs e);

	/// <summary>
	/// Delegate the BeforeCellActivate Event.
	/// </summary> 
	public delegate void BeforeCellActivateEventHandler(object sender, BeforeCellActivateEventArgs e);

	/// <summary>
	/// Delegate the BeforeCellDeactivate Event.
	/// </summary> 
	public delegate void BeforeCellDeactivateEventHandler(object sender, BeforeCellDeactivateEventArgs e);

	/// <summary>
	/// Delegate the AfterColumnMoved Event.
	/// </summary> 
	public delegate void AfterColumnMovedEventHandler(object sender, AfterColumnMovedEventArgs e);

	/// <summary>
	/// Delegate the AfterNodeSelect Event.
	/// </summary>
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	/// <summary>
	/// Delegate the AfterCopy Event.
	/// </summary> 
	public delegate void AfterCopyEventHandler(object sender, AfterCopyEventArgs e);

	/// <summary>
	/// Delegate the AfterCut Event.
	/// </summary> 
	public delegate void AfterCutEventHandler(object sender, AfterCutEventArgs e);

	/// <summary>
	/// Delegate the AfterDataNodesCollectionPopulated Event.
	/// </summary> 
	public delegate void AfterDataNodesCollectionPopulatedEventHandler(object sender, AfterDataNodesCollectionPopulatedEventArgs e);

	/// <summary>
	/// Delegate the AfterNodeChanged Event.
	/// </summary> 
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	/// <summary>
	/// Delegate the AfterNodeCancelUpdate Event.
	/// </summary> 
	public delegate void AfterNodeCancelUpdateEventHandler(object sender, NodeEventArgs e);
	
	/// <summary>
	/// Delegate the AfterNodeUpdate Event.
	/// </summary> 
	public delegate void AfterNodeUpdateEventHandler(object sender, NodeEventArgs e);


	/// <summary>
	/// Delegate the AfterPaste Event.
	/// </summary> 
	public delegate void AfterPasteEventHandler( object sender, AfterPasteEventArgs e );
	
	/// <summary>
	/// Delegate the AfterSortChange Event.
	/// </summary> 
	public delegate void AfterSortChangeEventHandler ( object sender, AfterSortChangeEventArgs e );

	/// <summary>
	/// Delegate the AfterNodeLayoutItemResize Event.
	/// </summary>
	public delegate void AfterNodeLayoutItemResizeEventHandler( object sender, AfterNodeLayoutItemResizeEventArgs e );

	/// <summary>
	/// Delegate the AfterNodeLayoutItemSpanResize Event.
	/// </summary>
    public delegate void AfterNodeLayoutItemSpanResizeEventHandler( object sender, AfterNodeLayoutItemSpanResizeEventArgs e );

	/// <summary>
    /// Specifies the tree behavior when automatically dragging and expanding nodes during a drag and drop operation.
	/// </summary>
	public enum AllowAutoDragExpand 
	{
        /// <summary>
        /// Auto drag expand behavior is determined by the UltraTree's ViewStyle.
        /// </summary>
		Default = 0,
        
        /// <summary>
        /// Auto drag expand occurs if a node becomes the target of a drag hover operation.
        /// </summary>
		ExpandOnDragHover = 1,
        
        /// <summary>
        /// Auto drag expand never occurs.
        /// </summary>
		Never = 2,
        
        /// <summary>
        /// Auto drag expand occurs if a node becomes the target of a drag hover operation and the node's expansion indicator is visible.
        /// </summary>
		ExpandOnDragHoverWhenExpansionIndicatorVisible = 3
	}

    /// <summary>
	/// Defines the cell edit behavior of the UltraTreeNodeColumn element.  
	/// </summary>
	public enum AllowCellEdit
	{
        /// <summary>
        /// The edit mode will be resolved from the UltraTreeNode or UltraeTree, in that order.
        /// </summary>
        Default = 0,

		/// <summary>
		/// The cell will only activate and will not enter edit mode.
		/// </summary>
		ActivateOnly = 1,

		/// <summary>
		/// The cell will not edit or activate.
		/// </summary>
		Disabled = 2,

		/// <summary>
		/// The cell will activate and enter edit mode, however changes will not be commited.
		/// </summary>
		ReadOnly = 3,

		/// <summary>
		/// The cell will fully activate allowing the user to make changes.
		/// </summary>
		Full = 4,
	}

	/// <summary>
    /// Specifies a range of options for Automatically resizing a column based on its contents.
	/// </summary>
	public enum AutoFitColumns
	{
        /// <summary>
        /// Specifies that columns are not fit automatically to content.
        /// </summary>
		None = 0,

        /// <summary>
        /// Specifies that all columns in the UltraTreeNode.ColumnSet are fit to their respective contents.
        /// </summary>
		ResizeAllColumns = 1
	}
}
