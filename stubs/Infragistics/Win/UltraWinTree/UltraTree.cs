// Stand-in for the missing rest of the control library: the tree control (its nodes, events, drawing and mouse and keys).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The tree control: shows its nodes one row each (indented, with an expansion indicator, a
	/// check box when the node style asks for one, and the text), and lets the mouse and keys
	/// expand, check, select and activate them.
	/// </summary>
	public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, ITreeDesignInfo, System.Configuration.IPersistComponentSettings, ISilentTextBoxOwner, IValidatorClient, IScrollableControl
	{
		internal const int DEFAULT_INDENT = 16;

		private TreeNodesCollection nodes;
		private SelectedNodesCollection selectedNodes;
		private SelectedNodesCollection initialSelection;
		private UltraTreeNode activeNode;
		private UltraTreeNode pivotItem;
		private bool hideSelection = true;
		private ImageList imageList;
		private Size leftImagesSize = new Size(16, 16);
		private Size rightImagesSize = new Size(16, 16);
		private int indent = DEFAULT_INDENT;
		private NodeLevelOverridesCollection nodeLevelOverrides;
		private string pathSeparator = @"\";
		private Scrollbar scrollable = Scrollbar.Default;
		private TreeEventManager eventManager;
		private ISelectionStrategyFilter selectionStrategyFilter;
		private bool showLines = true;
		private bool showRootLines = true;
		private bool initializing;
		private UltraTreeColumnSettings columnSettings;
		private Color expansionIndicatorColor = defaultExpansionIndicatorColor;
		private Color nodeConnectorColor = Color.Empty;
		private Override treeOverride;
		private VisibleNodesManager visibleNodesManager;
		private UltraTreeNode topNode;
		private TextBox editBox;
		private UltraTreeNode editNode;
		private UltraTreeUIElement mainElement;
		private Rectangle dragBox = Rectangle.Empty;

		/// <summary>Creates an empty tree.</summary>
		public UltraTree()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			this.BackColor = SystemColors.Window;
		}

		#region Events

		/// <summary>Raised before the selection changes; may be cancelled.</summary>
		public event BeforeNodeSelectEventHandler BeforeSelect;
		/// <summary>Raised after the selection changed.</summary>
		public event AfterNodeSelectEventHandler AfterSelect;
		/// <summary>Raised before a node expands; may be cancelled.</summary>
		public event BeforeNodeChangedEventHandler BeforeExpand;
		/// <summary>Raised after a node expanded.</summary>
		public event AfterNodeChangedEventHandler AfterExpand;
		/// <summary>Raised before a node collapses; may be cancelled.</summary>
		public event BeforeNodeChangedEventHandler BeforeCollapse;
		/// <summary>Raised after a node collapsed.</summary>
		public event AfterNodeChangedEventHandler AfterCollapse;
		/// <summary>Raised before the check state of a node changes; may be cancelled.</summary>
		public event BeforeCheckEventHandler BeforeCheck;
		/// <summary>Raised after the check state of a node changed.</summary>
		public event AfterNodeChangedEventHandler AfterCheck;
		/// <summary>Raised before a node becomes active; may be cancelled.</summary>
		public event BeforeNodeChangedEventHandler BeforeActivate;
		/// <summary>Raised after a node became active.</summary>
		public event AfterNodeChangedEventHandler AfterActivate;
		/// <summary>Raised before a node's text is edited; may be cancelled.</summary>
		public event BeforeNodeChangedEventHandler BeforeLabelEdit;
		/// <summary>Raised after a node's text was edited.</summary>
		public event AfterNodeChangedEventHandler AfterLabelEdit;
		/// <summary>Raised before an edit ends; may be cancelled.</summary>
		public event BeforeCellExitEditModeEventHandler BeforeCellExitEditMode;
		/// <summary>Raised when the user starts dragging selected nodes.</summary>
		public event EventHandler SelectionDragStart;
		/// <summary>Raised when the mouse enters an element.</summary>
		public event UIElementEventHandler MouseEnterElement;
		/// <summary>Raised when the mouse leaves an element.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Raises an event of the tree, unless the event manager holds it back.</summary>
		internal void FireEvent(TreeEventIds id, EventArgs e)
		{
			if (!this.EventManager.IsEnabled(id))
				return;
			this.EventManager.IncrementInProgress(id);
			try
			{
				switch (id)
				{
					case TreeEventIds.BeforeSelect: if (this.BeforeSelect != null) this.BeforeSelect(this, (BeforeSelectEventArgs)e); break;
					case TreeEventIds.AfterSelect: if (this.AfterSelect != null) this.AfterSelect(this, (SelectEventArgs)e); break;
					case TreeEventIds.BeforeExpand: if (this.BeforeExpand != null) this.BeforeExpand(this, (CancelableNodeEventArgs)e); break;
					case TreeEventIds.AfterExpand: if (this.AfterExpand != null) this.AfterExpand(this, (NodeEventArgs)e); break;
					case TreeEventIds.BeforeCollapse: if (this.BeforeCollapse != null) this.BeforeCollapse(this, (CancelableNodeEventArgs)e); break;
					case TreeEventIds.AfterCollapse: if (this.AfterCollapse != null) this.AfterCollapse(this, (NodeEventArgs)e); break;
					case TreeEventIds.BeforeCheck: if (this.BeforeCheck != null) this.BeforeCheck(this, (BeforeCheckEventArgs)e); break;
					case TreeEventIds.AfterCheck: if (this.AfterCheck != null) this.AfterCheck(this, (NodeEventArgs)e); break;
					case TreeEventIds.BeforeActivate: if (this.BeforeActivate != null) this.BeforeActivate(this, (CancelableNodeEventArgs)e); break;
					case TreeEventIds.AfterActivate: if (this.AfterActivate != null) this.AfterActivate(this, (NodeEventArgs)e); break;
					case TreeEventIds.BeforeLabelEdit: if (this.BeforeLabelEdit != null) this.BeforeLabelEdit(this, (CancelableNodeEventArgs)e); break;
					case TreeEventIds.AfterLabelEdit: if (this.AfterLabelEdit != null) this.AfterLabelEdit(this, (NodeEventArgs)e); break;
					case TreeEventIds.BeforeCellExitEditMode: if (this.BeforeCellExitEditMode != null) this.BeforeCellExitEditMode(this, (BeforeCellExitEditModeEventArgs)e); break;
					case TreeEventIds.SelectionDragStart: if (this.SelectionDragStart != null) this.SelectionDragStart(this, e); break;
				}
			}
			finally
			{
				this.EventManager.DecrementInProgress(id);
			}
		}

		#endregion

		#region Nodes and state

		/// <summary>The root nodes.</summary>
		public TreeNodesCollection Nodes
		{
			get
			{
				if (this.nodes == null)
					this.nodes = new TreeNodesCollection(this, null);
				return this.nodes;
			}
		}

		/// <summary>The node with the focus; a change raises BeforeActivate and AfterActivate.</summary>
		public UltraTreeNode ActiveNode
		{
			get { return this.activeNode; }
			set
			{
				if (this.activeNode == value)
					return;
				if (value != null)
				{
					CancelableNodeEventArgs before = new CancelableNodeEventArgs(value);
					this.FireEvent(TreeEventIds.BeforeActivate, before);
					if (before.Cancel)
						return;
				}
				this.activeNode = value;
				this.Invalidate();
				if (value != null)
					this.FireEvent(TreeEventIds.AfterActivate, new NodeEventArgs(value));
			}
		}

		/// <summary>The settings of all nodes.</summary>
		public Override Override
		{
			get { return this.treeOverride ?? (this.treeOverride = new Override { control = this }); }
			set { this.treeOverride = value; if (value != null) value.control = this; this.Invalidate(); }
		}

		/// <summary>Whether settings are set for all nodes.</summary>
		protected bool ShouldSerializeOverride() { return this.treeOverride != null; }

		/// <summary>The column settings.</summary>
		public UltraTreeColumnSettings ColumnSettings
		{
			get { return this.columnSettings ?? (this.columnSettings = new UltraTreeColumnSettings()); }
		}

		/// <summary>Whether column settings are set.</summary>
		protected bool ShouldSerializeColumnSettings() { return this.columnSettings != null; }

		/// <summary>Whether a range selection takes in the collapsed descendants.</summary>
		public DefaultableBoolean IncludeCollapsedDescendantsOnRangeSelection { get; set; }

		/// <summary>The look of the tree.</summary>
		public UltraTreeDisplayStyle DisplayStyle { get; set; }

		/// <summary>The view style of the tree.</summary>
		public ViewStyle ViewStyle { get; set; }

		/// <summary>How the lines between nodes are drawn.</summary>
		public NodeConnectorStyle NodeConnectorStyle { get; set; }

		/// <summary>When expansion indicators are hidden.</summary>
		public HideExpansionIndicators HideExpansionIndicators { get; set; }

		/// <summary>Whether a click anywhere on the row selects the node.</summary>
		public bool FullRowSelect { get; set; }

		/// <summary>The colour made transparent in images.</summary>
		public Color ImageTransparentColor { get; set; }

		/// <summary>The border of the tree.</summary>
		public UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>The space around images.</summary>
		public int ImagePadding { get; set; }

		/// <summary>Whether the focus rectangle is drawn.</summary>
		public DefaultableBoolean DrawsFocusRect { get; set; }

		/// <summary>Whether selection may span several collections.</summary>
		internal bool CanSelectAcrossCollections { get { return true; } }

		/// <summary>Whether the outlook express view style is used.</summary>
		internal bool IsViewStyleOutlookExpress { get { return this.ViewStyle == ViewStyle.OutlookExpress; } }

		/// <summary>Whether more than one node may be selected.</summary>
		internal bool IsExtendedSelect
		{
			get
			{
				SelectType type = this.Override.SelectionType;
				return type == SelectType.Extended || type == SelectType.ExtendedAutoDrag;
			}
		}

		/// <summary>The selection type that applies to a node: its own setting (a group node that can't be
		/// selected keeps its children selectable), else its level's, else the tree's.</summary>
		internal SelectType SelectionTypeResolved(UltraTreeNode node)
		{
			if (node.HasOverride && node.Override.SelectionType != SelectType.Default)
				return node.Override.SelectionType;
			if (this.nodeLevelOverrides != null)
			{
				Override level = this.nodeLevelOverrides.GetIfAllocated(node.Level);
				if (level != null && level.SelectionType != SelectType.Default)
					return level.SelectionType;
			}
			SelectType type = this.Override.SelectionType;
			return type == SelectType.Default ? SelectType.Single : type;
		}

		/// <summary>The node style that applies to a node.</summary>
		internal NodeStyle NodeStyleResolved(UltraTreeNode node)
		{
			for (UltraTreeNode n = node; n != null; n = n.Parent)
				if (n.HasOverride && n.Override.NodeStyle != NodeStyle.Default)
					return n.Override.NodeStyle;
			if (this.nodeLevelOverrides != null)
			{
				Override level = this.nodeLevelOverrides.GetIfAllocated(node.Level);
				if (level != null && level.NodeStyle != NodeStyle.Default)
					return level.NodeStyle;
			}
			return this.Override.NodeStyle == NodeStyle.Default ? NodeStyle.Standard : this.Override.NodeStyle;
		}

		/// <summary>Unselects all nodes through the selection path.</summary>
		internal void ClearSelection()
		{
			this.SelectNewSelection(new SelectedNodesCollection(true));
		}

		/// <summary>Forgets a node that leaves the tree.</summary>
		internal void OnNodeRemoved(UltraTreeNode node)
		{
			if (this.activeNode != null && (this.activeNode == node || IsDescendant(this.activeNode, node)))
				this.activeNode = null;
			if (this.pivotItem == node)
				this.pivotItem = null;
			if (this.selectedNodes != null)
			{
				foreach (UltraTreeNode selected in this.selectedNodes.All)
					if (selected == node || IsDescendant(selected, node))
					{
						selected.InternalSelect(false);
						this.selectedNodes.Remove(selected);
					}
			}
		}

		private static bool IsDescendant(UltraTreeNode node, UltraTreeNode ancestor)
		{
			for (UltraTreeNode p = node.Parent; p != null; p = p.Parent)
				if (p == ancestor)
					return true;
			return false;
		}

		/// <summary>The nodes shown, in order, for the rows of the tree.</summary>
		internal ArrayList VisibleNodesArray { get { return this.VisibleNodesManager.VisibleNodes; } }

		/// <summary>Keeps the list of the nodes shown, one a row, and each node's place in it.</summary>
		internal VisibleNodesManager VisibleNodesManager
		{
			get
			{
				if (this.visibleNodesManager == null)
				{
					this.visibleNodesManager = new VisibleNodesManager(this);
					this.visibleNodesManager.IsDirty = true;
				}
				return this.visibleNodesManager;
			}
		}

		/// <summary>The row of the first node shown.</summary>
		private int topIndex
		{
			get
			{
				ArrayList list = this.VisibleNodesArray;
				int index = this.topNode != null ? this.topNode.VisibleIndex : 0;
				return index >= 0 && index < list.Count ? index : 0;
			}
			set
			{
				ArrayList list = this.VisibleNodesArray;
				this.topNode = value >= 0 && value < list.Count ? (UltraTreeNode)list[value] : null;
			}
		}

		/// <summary>Scrolls so that a node's row is shown.</summary>
		internal void EnsureRowShown(UltraTreeNode node)
		{
			int index = node.VisibleIndex;
			if (index < 0)
				return;
			int rows = Math.Max(1, this.ClientSize.Height / this.RowHeight);
			if (index < this.topIndex)
				this.topIndex = index;
			else if (index >= this.topIndex + rows)
				this.topIndex = index - rows + 1;
			this.Invalidate();
		}

		/// <summary>Lays the rows out again after nodes changed.</summary>
		internal void DirtyVisibleNodes()
		{
			this.VisibleNodesManager.IsDirty = true;
			this.Invalidate();
		}

		/// <summary>Whether a node row is selected over its whole width.</summary>
		internal bool IsInFullRowSelectMode { get { return this.FullRowSelect; } }

		/// <summary>The indent of each level of nodes.</summary>
		internal int IndentResolved { get { return this.indent; } }

		/// <summary>Whether the root nodes are indented too (when root lines show).</summary>
		internal bool ShouldIndentRootLevel { get { return this.showRootLines; } }

		/// <summary>The version of the vertical positions of the rows; raised each time the visible nodes are listed again.</summary>
		internal int VerticalPositionVersion { get; set; }

		/// <summary>How far the tree scrolls.</summary>
		public ScrollBounds ScrollBounds { get; set; }

		/// <summary>The view style, the default resolved (standard).</summary>
		internal ViewStyle ViewStyleResolved
		{
			get { return this.ViewStyle == ViewStyle.Default ? ViewStyle.Standard : this.ViewStyle; }
		}

		/// <summary>Whether the standard view style is used.</summary>
		internal bool IsViewStyleStandard { get { return this.ViewStyleResolved == ViewStyle.Standard; } }

		/// <summary>The area of the tree that shows rows.</summary>
		internal Rectangle ViewableArea { get { return this.ClientRectangle; } }

		/// <summary>Whether every visible node fits in the viewable area at once.</summary>
		internal bool AllVisibleNodesAreInView
		{
			get { return this.VisibleNodesArray.Count * this.RowHeight <= this.ViewableArea.Height; }
		}

		/// <summary>The first row shown.</summary>
		public UltraTreeNode TopNode
		{
			get { return this.InternalTopNode; }
			set
			{
				this.InternalTopNode = value;
				this.Invalidate();
			}
		}

		/// <summary>The first row shown, set without scrolling checks.</summary>
		internal UltraTreeNode InternalTopNode
		{
			get { return this.topNode; }
			set { this.topNode = value; }
		}

		private ScrollbarControl scrollbarControl;

		/// <summary>The scrolling of the rows.</summary>
		internal ScrollbarControl ScrollbarControl
		{
			get { return this.scrollbarControl ?? (this.scrollbarControl = new ScrollbarControl(this)); }
		}

		/// <summary>Keeps the first row shown within the rows that exist and redraws.</summary>
		internal void ClampTopIndex()
		{
			int rows = Math.Max(1, this.ViewableArea.Height / this.RowHeight);
			int max = this.ScrollBoundsResolved == ScrollBounds.ScrollToFill
				? Math.Max(0, this.VisibleNodesArray.Count - rows)
				: Math.Max(0, this.VisibleNodesArray.Count - 1);
			this.topIndex = Math.Max(0, Math.Min(max, this.topIndex));
			this.Invalidate();
		}

		/// <summary>The node at a point of the tree, or null.</summary>
		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			int row = point.Y / this.RowHeight + this.topIndex;
			ArrayList list = this.VisibleNodesArray;
			if (point.Y < 0 || row < 0 || row >= list.Count)
				return null;
			return (UltraTreeNode)list[row];
		}

		/// <summary>The node at a point of the tree, or null.</summary>
		public UltraTreeNode GetNodeFromPoint(int x, int y) { return this.GetNodeFromPoint(new Point(x, y)); }

		/// <summary>Expands all nodes.</summary>
		public void ExpandAll()
		{
			foreach (UltraTreeNode node in this.Nodes)
				node.ExpandAll();
		}

		/// <summary>Collapses all nodes.</summary>
		public void CollapseAll()
		{
			foreach (UltraTreeNode node in this.Nodes)
				node.CollapseAll();
		}

		#endregion

		#region Internal helpers the selection code uses

		/// <summary>The main element of the tree.</summary>
		internal UltraTreeUIElement UIElement
		{
			get { return this.mainElement ?? (this.mainElement = new UltraTreeUIElement(this)); }
		}

		/// <summary>The main element of the tree.</summary>
		protected override ControlUIElementBase ControlUIElement { get { return this.UIElement; } }

		/// <summary>Makes the styling role of the tree.</summary>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole() { return new UltraTreeRole(this); }

		internal void AccessibilityNotifyClientsInternal(AccessibleEvents accEvent, int childID)
		{
			if (this.IsHandleCreated)
				this.AccessibilityNotifyClients(accEvent, childID);
		}

		internal void BumpMetricsVersion() { this.DirtyVisibleNodes(); }

		internal void BumpCanBeSelectedVersion() { }

		internal void NotifyPropChange(PropertyIds propId) { this.Invalidate(); }

		private void SubObjectPropChangeHandler(PropChangeInfo propChange) { this.Invalidate(); }

		/// <summary>Puts the settings back to their defaults.</summary>
		protected void Reset(bool resetNodes)
		{
			this.ResetActiveNode();
			this.ResetHideSelection();
			this.ResetImageList();
			this.ResetLeftImagesSize();
			this.ResetRightImagesSize();
			this.ResetIndent();
			this.ResetNodeLevelOverrides();
			this.ResetPathSeparator();
			this.ResetScrollable();
			this.ResetShowLines();
			this.ResetShowRootLines();
			this.treeOverride = null;
			if (resetNodes)
				this.Nodes.Clear();
		}

		/// <summary>Puts HideSelection back to its default.</summary>
		public void ResetHideSelection() { this.HideSelection = true; }

		/// <summary>Puts ImageList back to its default.</summary>
		public void ResetImageList() { this.ImageList = null; }

		private void HookDesignerHostLoaded() { }

		private void SynchBackColor() { }

		private void OnBeginInit() { }

		private void OnEndInit() { this.DirtyVisibleNodes(); }

		private bool ShouldSerializeHideSelection() { return !this.hideSelection; }
		private bool ShouldSerializeImageList() { return this.imageList != null; }
		private bool ShouldSerializeBorderStyle() { return this.BorderStyle != UIElementBorderStyle.Default; }
		private bool ShouldSerializeAllowAutoDragScrolling() { return false; }
		private bool ShouldSerializeAllowKeyboardSearch() { return false; }
		private bool ShouldSerializeAutoDragExpandDelay() { return false; }
		private bool ShouldSerializeFullRowSelect() { return this.FullRowSelect; }
		private bool ShouldSerializeImagePadding() { return this.ImagePadding != 0; }
		private bool ShouldSerializeScrollBarLook() { return false; }
		private bool ShouldSerializeViewStyle() { return this.ViewStyle != ViewStyle.Default; }
		private bool ShouldSerializeUpdateMode() { return false; }
		private bool ShouldSerializeScrollBounds() { return false; }
		private bool ShouldSerializeSelectionBehavior() { return false; }
		private bool ShouldSerializeIncludeCollapsedDescendantsOnRangeSelection() { return this.IncludeCollapsedDescendantsOnRangeSelection != DefaultableBoolean.Default; }
		private bool ShouldSerializeExpansionIndicatorImageExpanded() { return this.ExpansionIndicatorImageExpanded != null; }
		private bool ShouldSerializeExpansionIndicatorImageCollapsed() { return this.ExpansionIndicatorImageCollapsed != null; }
		private bool ShouldSerializeExpansionIndicatorImageExpandedHotTracked() { return this.ExpansionIndicatorImageExpandedHotTracked != null; }
		private bool ShouldSerializeExpansionIndicatorImageCollapsedHotTracked() { return this.ExpansionIndicatorImageCollapsedHotTracked != null; }
		private bool ShouldSerializeExpansionIndicatorPadding() { return this.expansionIndicatorPadding != -1; }
		private bool ShouldSerializeExpansionIndicatorSize() { return this.expansionIndicatorSize != UltraTree.defaultExpansionIndicatorSize; }
		private bool ShouldSerializeSaveSettingsFormat() { return false; }
		private bool ShouldSerializeSettingsKey() { return false; }
		private bool ShouldSerializeSaveSettings() { return false; }
		private bool ShouldSerializeDisplayStyle() { return this.DisplayStyle != UltraTreeDisplayStyle.Default; }
		private bool ShouldSerializeAutoScrollHorizontal() { return false; }
		private bool ShouldSerializeDataMember() { return false; }
		private bool ShouldSerializeHideExpansionIndicators() { return this.HideExpansionIndicators != HideExpansionIndicators.Default; }
		private bool ShouldSerializeDrawsFocusRect() { return this.DrawsFocusRect != DefaultableBoolean.Default; }
		private bool ShouldSerializeSynchronizeCurrencyManager() { return false; }
		private bool ShouldSerializeNodeConnectorStyle() { return this.NodeConnectorStyle != NodeConnectorStyle.Default; }
		private bool ShouldSerializeAppearance() { return false; }
		private bool ShouldSerializeImageTransparentColor() { return !this.ImageTransparentColor.IsEmpty; }

		#endregion

		#region ISelectionManager members the selection code leaves out

		ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item) { return this.pivotItem; }

		void ISelectionManager.ClearInitialSelection() { this.initialSelection = null; }

		bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item)
		{
			UltraTreeNode node = item as UltraTreeNode;
			return node != null && node.CanBeSelected(false);
		}

		bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item)
		{
			return !this.IsExtendedSelect && this.SelectedNodes.Count > 0 && !item.IsSelected;
		}

		bool ISelectionManager.ActivateItem(ISelectableItem item)
		{
			UltraTreeNode node = item as UltraTreeNode;
			if (node == null)
				return false;
			this.ActiveNode = node;
			return this.activeNode == node;
		}

		ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item) { return null; }

		Control ISelectionManager.GetControl() { return this; }

		ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem lastItem)
		{
			return this.GetNodeFromPoint(point) ?? lastItem;
		}

		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
		{
			this.FireEvent(TreeEventIds.SelectionDragStart, EventArgs.Empty);
			return true;
		}

		void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo) { }

		void ISelectionManager.OnDragEnd(bool cancelled) { }

		void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo) { }

		bool ISelectionManager.DoesDragNeedScrollHorizontal(Point mouseLoc, ref int timerInterval) { return false; }

		bool ISelectionManager.DoesDragNeedScrollVertical(Point mouseLoc, ref int timerInterval)
		{
			return mouseLoc.Y < 0 || mouseLoc.Y > this.ClientSize.Height;
		}

		void ISelectionManager.DoDragScrollHorizontal(int timerInterval) { }

		void ISelectionManager.DoDragScrollVertical(int timerInterval)
		{
			Point p = this.PointToClient(Cursor.Position);
			int rows = Math.Max(1, this.ClientSize.Height / this.RowHeight);
			int max = Math.Max(0, this.VisibleNodesArray.Count - rows);
			this.topIndex = Math.Max(0, Math.Min(max, this.topIndex + (p.Y < 0 ? -1 : 1)));
			this.Invalidate();
		}

		void ISelectionManager.EnterSnakingMode(ISelectableItem item) { }

		#endregion

		#region Looks, animation and editing state the second piece reads

		private UltraTreeNode.BringIntoViewInfo pendingBringIntoViewInfo;
		private int horizontalScrollPositionTarget = int.MinValue;
		private Timer horizontalScrollAnimationTimer;
		private Timer expansionIndicatorAnimationTimer;
		private System.Collections.Generic.List<ExpansionIndicatorUIElement> expansionIndicatorUIElementList;
		private int expansionIndicatorAlpha = 255;
		private int expansionIndicatorAlphaTarget = 255;
		/// <summary>The step by which the expansion indicators fade out.</summary>
		private const int autoDragScrollThreshold = 20;
		private int borderStyleNodeVersion;
		private bool isMouseOverControl;
		private KeyMessageType keyMessageType;
		internal UltraTreeNode showingTipForNode;
		private System.Collections.Generic.Dictionary<CachedBitmapIndex, Image> cachedBitmaps;
		private int expansionIndicatorPadding = -1;
		private Size expansionIndicatorSize = UltraTree.defaultExpansionIndicatorSize;

		/// <summary>The look of the tree, the default resolved (standard).</summary>
		internal UltraTreeDisplayStyle DisplayStyleResolved
		{
			get { return this.DisplayStyle == UltraTreeDisplayStyle.Default ? UltraTreeDisplayStyle.Standard : this.DisplayStyle; }
		}

		/// <summary>The image of a collapsed node's expansion indicator (null draws the plus box).</summary>
		public Image ExpansionIndicatorImageCollapsed { get; set; }

		/// <summary>The image of an expanded node's expansion indicator (null draws the minus box).</summary>
		public Image ExpansionIndicatorImageExpanded { get; set; }

		/// <summary>The image of a collapsed node's expansion indicator under the mouse.</summary>
		public Image ExpansionIndicatorImageCollapsedHotTracked { get; set; }

		/// <summary>The image of an expanded node's expansion indicator under the mouse.</summary>
		public Image ExpansionIndicatorImageExpandedHotTracked { get; set; }

		/// <summary>The space around the expansion indicators; -1 for the default.</summary>
		public int ExpansionIndicatorPadding
		{
			get { return this.expansionIndicatorPadding; }
			set { this.expansionIndicatorPadding = value; this.BumpMetricsVersion(); }
		}

		/// <summary>The size of the expansion indicators; -1 in a dimension for the default.</summary>
		public Size ExpansionIndicatorSize
		{
			get { return this.expansionIndicatorSize; }
			set { this.expansionIndicatorSize = value; this.BumpMetricsVersion(); }
		}

		/// <summary>A drawn image of the tree (the triangles of the Windows Vista look), made once.</summary>
		internal Image GetCachedBitmap(CachedBitmapIndex index)
		{
			if (this.cachedBitmaps == null)
				this.cachedBitmaps = new System.Collections.Generic.Dictionary<CachedBitmapIndex, Image>();
			Image image;
			if (this.cachedBitmaps.TryGetValue(index, out image))
				return image;
			bool expanded = index == CachedBitmapIndex.WindowsVistaExpansionIndicatorExpanded || index == CachedBitmapIndex.WindowsVistaExpansionIndicatorExpandedHotTracked;
			bool hot = index == CachedBitmapIndex.WindowsVistaExpansionIndicatorCollapsedHotTracked || index == CachedBitmapIndex.WindowsVistaExpansionIndicatorExpandedHotTracked;
			Bitmap bitmap = new Bitmap(11, 16);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Point[] points = expanded
					? new[] { new Point(8, 5), new Point(8, 11), new Point(2, 11) }
					: new[] { new Point(3, 3), new Point(8, 8), new Point(3, 13) };
				Color color = hot ? Color.FromArgb(28, 196, 247) : Color.FromArgb(expanded ? 38 : 166, expanded ? 38 : 166, expanded ? 38 : 166);
				using (Pen pen = new Pen(color))
				{
					if (expanded)
						using (Brush brush = new SolidBrush(color))
							g.FillPolygon(brush, points);
					g.DrawPolygon(pen, points);
				}
			}
			this.cachedBitmaps[index] = bitmap;
			return bitmap;
		}

		/// <summary>Redraws the expansion indicators after the mouse or focus moved.</summary>
		private void RefreshExpansionIndicators() { this.Invalidate(); }

		/// <summary>Redraws the expansion indicators while they fade.</summary>
		private void InvalidateExpansionIndicators()
		{
			if (this.expansionIndicatorUIElementList != null)
				foreach (ExpansionIndicatorUIElement element in this.expansionIndicatorUIElementList)
					element.Invalidate();
			this.Invalidate();
		}

		/// <summary>Stops the fading of the expansion indicators.</summary>
		private void StopExpansionIndicatorAlphaAnimationTimer()
		{
			if (this.expansionIndicatorAnimationTimer != null)
				this.expansionIndicatorAnimationTimer.Stop();
			if (this.expansionIndicatorUIElementList != null)
				this.expansionIndicatorUIElementList.Clear();
		}

		/// <summary>Stops the sideways scrolling animation.</summary>
		private void StopHorizontalScrollAnimationTimer()
		{
			if (this.horizontalScrollAnimationTimer != null)
				this.horizontalScrollAnimationTimer.Stop();
			this.horizontalScrollPositionTarget = int.MinValue;
		}

		private bool inBeginEdit;
		private bool inEndEdit;

		/// <summary>Whether a node is being put into edit mode.</summary>
		internal bool InBeginEdit { get { return this.inBeginEdit; } }

		/// <summary>Whether edit mode is being ended.</summary>
		internal bool InEndEdit { get { return this.inEndEdit; } }

		/// <summary>Puts a node's text into edit mode.</summary>
		internal bool BeginEdit(UltraTreeNode node) { return this.BeginEdit(node, true, true); }

		/// <summary>Puts a node's text into edit mode (activating it first); false when it did not start.</summary>
		internal bool BeginEdit(UltraTreeNode node, bool activate, bool focus)
		{
			if (node == null || this.inBeginEdit)
				return false;
			this.inBeginEdit = true;
			try
			{
				if (activate && !this.SetActiveNode(node))
					return false;
				this.BeginNodeEdit(node);
				return node.IsEditing;
			}
			finally
			{
				this.inBeginEdit = false;
			}
		}

		/// <summary>Ends editing a node's text, keeping or dropping the edit.</summary>
		internal void EndEdit(UltraTreeNode node, bool cancel)
		{
			if (this.inEndEdit || node == null || !node.IsEditing)
				return;
			this.inEndEdit = true;
			try
			{
				this.EndNodeEdit(cancel);
			}
			finally
			{
				this.inEndEdit = false;
			}
		}

		private int boundRootDescendantCount;

		/// <summary>How many nodes under the root come from a bound list (none unless a data source fills the tree).</summary>
		internal int BoundRootDescendantCount { get { return this.boundRootDescendantCount; } }

		/// <summary>Counts one more bound node under the root.</summary>
		internal void IncrementBoundRootDescendantCount() { this.boundRootDescendantCount++; }

		/// <summary>Counts bound nodes under the root that left.</summary>
		internal void DecrementBoundRootDescendantCount(int count) { this.boundRootDescendantCount = Math.Max(0, this.boundRootDescendantCount - count); }

		private UltraTreeNodeColumn activeCellColumn;
		private int nextNodeIndex;
		private ToolTip nodeToolTip;
		private UltraTreeNode hotTrackedNode;

		/// <summary>The column of the active cell of the active node, or null.</summary>
		internal UltraTreeNodeColumn ActiveCellColumn { get { return this.activeCellColumn; } }

		/// <summary>Whether a cell is in edit mode (cells are not edited in place here).</summary>
		internal bool IsCellInEditMode { get { return false; } }

		/// <summary>Makes a node's cell the active cell (activating the node); false when the node did not become active.</summary>
		internal bool SetActiveCellHelper(UltraTreeNode node, UltraTreeNodeColumn column)
		{
			if (!this.SetActiveNode(node))
				return false;
			this.activeCellColumn = column;
			this.Invalidate();
			return true;
		}

		/// <summary>Whether a node's cell is the active cell.</summary>
		internal bool IsActiveCell(UltraTreeNode node, UltraTreeNodeColumn column)
		{
			return node != null && node == this.activeNode && column == this.activeCellColumn;
		}

		/// <summary>Gives the tree the focus; whether it has it.</summary>
		internal bool SetFocus() { return this.Focus() || this.Focused; }

		/// <summary>Whether settings were made for a level of nodes.</summary>
		internal bool HasNodeLevelOverride(int level)
		{
			return this.nodeLevelOverrides != null && this.nodeLevelOverrides.GetIfAllocated(level) != null;
		}

		/// <summary>The number for the default text of the next new node.</summary>
		internal int GetNextNodeIndexAndIncrement() { return ++this.nextNodeIndex; }

		/// <summary>The tool tip that shows a node's text in full.</summary>
		internal ToolTip ToolTip { get { return this.nodeToolTip ?? (this.nodeToolTip = new ToolTip(this)); } }

		/// <summary>The tool tip that shows a node's text in full.</summary>
		internal ToolTip toolTip { get { return this.ToolTip; } }

		/// <summary>The box a node's text is edited in, or null.</summary>
		internal TextBox EditBox { get { return this.editBox; } }

		/// <summary>The node under the mouse, or null.</summary>
		internal UltraTreeNode HotTrackedNode { get { return this.hotTrackedNode; } }

		/// <summary>Selects a node: adding it to the selection, extending the selection from the pivot to it, or alone.</summary>
		internal void SelectNode(UltraTreeNode node, bool extend, bool add)
		{
			ISelectionManager manager = this;
			if (extend && this.pivotItem != null && this.IsExtendedSelect)
				manager.SelectRange(node, !add);
			else
			{
				manager.SelectItem(node, !(add && this.IsExtendedSelect));
				manager.SetPivotItem(node, false);
			}
		}

		/// <summary>Makes a node the active node; false when it was cancelled.</summary>
		internal bool SetActiveNode(UltraTreeNode node)
		{
			this.ActiveNode = node;
			return this.activeNode == node;
		}

		#endregion

		#region Key owner and validator

		void ISilentTextBoxOwner.OnKeyDown(KeyEventArgs e) { this.OnKeyDown(e); }

		void ISilentTextBoxOwner.OnKeyPress(KeyPressEventArgs e) { this.OnKeyPress(e); }

		void ISilentTextBoxOwner.OnKeyUp(KeyEventArgs e) { this.OnKeyUp(e); }

		bool ISilentTextBoxOwner.ShouldProcessDialogKey(Keys keyData) { return !this.IsInputKey(keyData); }

		#endregion

		#region Licence and settings

		private UltraLicense license;

		/// <summary>The licence of the control; none is held.</summary>
		UltraLicense IUltraLicensedComponent.License { get { return this.license; } }

		/// <summary>Whether the settings are saved.</summary>
		public bool SaveSettings { get; set; }

		/// <summary>The key the settings are saved under.</summary>
		public string SettingsKey { get; set; }

		/// <summary>Loads the saved settings (the tree keeps none).</summary>
		public void LoadComponentSettings() { }

		/// <summary>Puts the settings back.</summary>
		public void ResetComponentSettings() { }

		/// <summary>Saves the settings (the tree keeps none).</summary>
		public void SaveComponentSettings() { }

		#endregion

		#region Editing

		/// <summary>Starts editing the text of a node in a text box over its row.</summary>
		internal void BeginNodeEdit(UltraTreeNode node)
		{
			this.EndNodeEdit(false);
			CancelableNodeEventArgs before = new CancelableNodeEventArgs(node);
			this.FireEvent(TreeEventIds.BeforeLabelEdit, before);
			if (before.Cancel)
				return;
			node.BringIntoView();
			this.editNode = node;
			node.SetEditing(true);
			this.editBox = new TextBox();
			this.editBox.Text = node.Text;
			Rectangle r = this.GetTextRect(node);
			this.editBox.Bounds = new Rectangle(r.X, r.Y, Math.Max(80, this.ClientSize.Width - r.X), r.Height);
			this.editBox.KeyDown += delegate(object s, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter) { this.EndNodeEdit(false); e.Handled = true; }
				else if (e.KeyCode == Keys.Escape) { this.EndNodeEdit(true); e.Handled = true; }
			};
			this.editBox.LostFocus += delegate { this.EndNodeEdit(false); };
			this.Controls.Add(this.editBox);
			this.editBox.Focus();
			this.editBox.SelectAll();
		}

		/// <summary>Ends editing a node's text, keeping or dropping the edit.</summary>
		internal void EndNodeEdit(bool cancel)
		{
			UltraTreeNode node = this.editNode;
			TextBox box = this.editBox;
			if (node == null || box == null)
				return;
			BeforeCellExitEditModeEventArgs before = new BeforeCellExitEditModeEventArgs(node, cancel);
			this.FireEvent(TreeEventIds.BeforeCellExitEditMode, before);
			if (before.Cancel && !cancel)
				return;
			this.editNode = null;
			this.editBox = null;
			node.SetEditing(false);
			string text = box.Text;
			this.Controls.Remove(box);
			box.Dispose();
			if (!cancel)
			{
				node.Text = text;
				this.FireEvent(TreeEventIds.AfterLabelEdit, new NodeEventArgs(node));
			}
		}

		#endregion

		#region Drawing, mouse and keys

		internal int RowHeight { get { return Math.Max(this.Font.Height + 4, Math.Max(this.leftImagesSize.Height, 16) + 2); } }

		private int NodeLeft(UltraTreeNode node)
		{
			int level = node.Level + (this.showRootLines ? 1 : 0);
			return 2 + level * this.indent;
		}

		private Rectangle GetRowRect(int visibleIndex)
		{
			return new Rectangle(0, (visibleIndex - this.topIndex) * this.RowHeight, this.ClientSize.Width, this.RowHeight);
		}

		private Rectangle GetCheckRect(UltraTreeNode node, Rectangle row)
		{
			return new Rectangle(this.NodeLeft(node), row.Y + (row.Height - 13) / 2, 13, 13);
		}

		private bool HasCheckBox(UltraTreeNode node)
		{
			NodeStyle style = this.NodeStyleResolved(node);
			return style == NodeStyle.CheckBox || style == NodeStyle.CheckBoxTriState;
		}

		private Rectangle GetTextRect(UltraTreeNode node)
		{
			Rectangle row = this.GetRowRect(node.VisibleIndex);
			int x = this.NodeLeft(node) + (this.HasCheckBox(node) ? 16 : 0);
			if (node.LeftImages.Count > 0)
				x += this.leftImagesSize.Width + 2;
			return new Rectangle(x, row.Y, Math.Max(0, this.ClientSize.Width - x), row.Height);
		}

		private bool ShowsIndicator(UltraTreeNode node)
		{
			if (this.HideExpansionIndicators == HideExpansionIndicators.Always)
				return false;
			if (node.HasOverride && node.Override.ShowExpansionIndicator == ShowExpansionIndicator.Never)
				return false;
			return node.HasNodes && (node.Level > 0 || this.showRootLines);
		}

		/// <summary>Draws the rows of the nodes shown.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			ArrayList list = this.VisibleNodesArray;
			int rows = this.ClientSize.Height / this.RowHeight + 1;
			for (int i = this.topIndex; i < list.Count && i < this.topIndex + rows; i++)
			{
				UltraTreeNode node = (UltraTreeNode)list[i];
				Rectangle row = this.GetRowRect(i);
				node.bounds = row;
				int left = this.NodeLeft(node);
				if (this.ShowsIndicator(node))
				{
					Rectangle box = new Rectangle(left - this.indent + (this.indent - 9) / 2, row.Y + (row.Height - 9) / 2, 8, 8);
					g.DrawRectangle(SystemPens.ControlDark, box);
					g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
					if (!node.Expanded)
						g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
				}
				if (this.HasCheckBox(node))
				{
					Rectangle check = this.GetCheckRect(node, row);
					ButtonState state = node.CheckedState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
					if (!node.EnabledResolved)
						state |= ButtonState.Inactive;
					ControlPaint.DrawCheckBox(g, check, state);
					if (node.CheckedState == CheckState.Indeterminate)
						g.FillRectangle(SystemBrushes.ControlDark, Rectangle.Inflate(check, -3, -3));
				}
				Rectangle text = this.GetTextRect(node);
				if (node.LeftImages.Count > 0)
				{
					Image image = node.LeftImages[0] as Image;
					if (image == null && node.LeftImages[0] is int && this.imageList != null && (int)node.LeftImages[0] < this.imageList.Images.Count)
						image = this.imageList.Images[(int)node.LeftImages[0]];
					if (image != null)
						g.DrawImage(image, new Rectangle(text.X - this.leftImagesSize.Width - 2, row.Y + (row.Height - this.leftImagesSize.Height) / 2, this.leftImagesSize.Width, this.leftImagesSize.Height));
				}
				bool selected = node.Selected;
				AppearanceData look = new AppearanceData();
				AppearancePropFlags lookProps = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
				node.ResolveAppearance(ref look, ref lookProps);
				Color fore = node.EnabledResolved ? this.ForeColor : SystemColors.GrayText;
				if (look.ForeColor != Color.Empty)
					fore = look.ForeColor;
				Size size = TextRenderer.MeasureText(g, node.Text, this.Font);
				Rectangle textBack = this.FullRowSelect ? new Rectangle(text.X, row.Y, row.Right - text.X, row.Height) : new Rectangle(text.X, row.Y + 1, size.Width + 4, row.Height - 2);
				if (look.BackColor != Color.Empty)
				{
					using (Brush back = new SolidBrush(look.BackColor))
						g.FillRectangle(back, textBack);
				}
				else if (selected)
				{
					g.FillRectangle(SystemBrushes.Highlight, textBack);
					fore = SystemColors.HighlightText;
				}
				TextRenderer.DrawText(g, node.Text, this.Font, new Rectangle(text.X + 2, row.Y, text.Width, row.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
				if (node == this.activeNode && this.Focused)
					ControlPaint.DrawFocusRectangle(g, textBack);
			}
			if (this.BorderStyle != UIElementBorderStyle.None)
				ControlPaint.DrawBorder(g, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		/// <summary>Expands, checks, selects and activates nodes with the mouse.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.Focus();
			UltraTreeNode node = this.GetNodeFromPoint(e.Location);
			if (node == null || !node.EnabledResolved)
				return;
			Rectangle row = this.GetRowRect(node.VisibleIndex);
			int left = this.NodeLeft(node);
			if (this.ShowsIndicator(node) && e.X >= left - this.indent && e.X < left)
			{
				node.Expanded = !node.Expanded;
				return;
			}
			if (this.HasCheckBox(node) && this.GetCheckRect(node, row).Contains(e.Location))
			{
				node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
				return;
			}
			if (e.Button != MouseButtons.Left && node.Selected)
				return;
			ISelectionManager manager = this;
			if (this.IsExtendedSelect && (Control.ModifierKeys & Keys.Shift) != 0 && this.pivotItem != null)
				manager.SelectRange(node, (Control.ModifierKeys & Keys.Control) == 0);
			else if (this.IsExtendedSelect && (Control.ModifierKeys & Keys.Control) != 0)
			{
				if (node.Selected)
					manager.UnselectItem(node, false);
				else
					manager.SelectItem(node, false);
				manager.SetPivotItem(node, false);
			}
			else
			{
				if (!node.Selected || this.SelectedNodes.Count > 1)
					manager.SelectItem(node, true);
				manager.SetPivotItem(node, false);
			}
			this.ActiveNode = node;
			Size drag = SystemInformation.DragSize;
			this.dragBox = e.Button == MouseButtons.Left && node.Selected
				? new Rectangle(e.X - drag.Width / 2, e.Y - drag.Height / 2, drag.Width, drag.Height) : Rectangle.Empty;
		}

		/// <summary>Starts a drag of the selected nodes when the mouse moves far enough.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			this.hotTrackedNode = this.GetNodeFromPoint(e.Location);
			if (this.dragBox.IsEmpty || (e.Button & MouseButtons.Left) == 0 || this.dragBox.Contains(e.Location))
				return;
			this.dragBox = Rectangle.Empty;
			this.FireEvent(TreeEventIds.SelectionDragStart, EventArgs.Empty);
		}

		/// <summary>Forgets the node under the mouse when the mouse leaves.</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			this.hotTrackedNode = null;
			base.OnMouseLeave(e);
		}

		/// <summary>Ends a possible drag.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.dragBox = Rectangle.Empty;
			base.OnMouseUp(e);
		}

		/// <summary>Moves, expands and checks with the keys.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			ArrayList list = this.VisibleNodesArray;
			UltraTreeNode node = this.activeNode;
			int index = node == null ? -1 : list.IndexOf(node);
			UltraTreeNode target = null;
			switch (e.KeyCode)
			{
				case Keys.Down: if (index + 1 < list.Count) target = (UltraTreeNode)list[index + 1]; break;
				case Keys.Up: if (index > 0) target = (UltraTreeNode)list[index - 1]; break;
				case Keys.Right: if (node != null) node.Expanded = true; break;
				case Keys.Left: if (node != null) { if (node.Expanded) node.Expanded = false; else target = node.Parent; } break;
				case Keys.Space:
					if (node != null && this.HasCheckBox(node))
						node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
					break;
				case Keys.F2: if (node != null && this.Override.LabelEdit == DefaultableBoolean.True) node.BeginEdit(); break;
			}
			if (target != null)
			{
				((ISelectionManager)this).SelectItem(target, true);
				this.ActiveNode = target;
				e.Handled = true;
			}
		}

		/// <summary>Scrolls the rows with the wheel.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int rows = this.ClientSize.Height / this.RowHeight;
			int max = Math.Max(0, this.VisibleNodesArray.Count - rows);
			this.topIndex = Math.Max(0, Math.Min(max, this.topIndex - Math.Sign(e.Delta) * 3));
			this.Invalidate();
		}

		/// <summary>Keeps the arrow keys for the tree.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
			}
			return base.IsInputKey(keyData);
		}

		#endregion
	}
}
