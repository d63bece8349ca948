// Stand-in for the missing rest of the control library: the node of a tree: text, child nodes, expansion, check state and selection.
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A node of a tree. Expanding, checking and selecting a node raise the tree's Before and After
	/// events; selection goes through the tree's selection manager.
	/// </summary>
	public partial class UltraTreeNode : KeyedSubObjectBase, ISelectableItem, ISerializable, ICloneable, IComparable, IDeserializationCallback
	{
		internal UltraTree owningControl;
		internal UltraTreeNode parentNode;
		internal TreeNodesCollection parentCollection;
		private TreeNodesCollection nodes;
		private string text = string.Empty;
		private bool expanded;
		private CheckState checkedState = CheckState.Unchecked;
		private bool selected;
		private bool enabled = true;
		private bool visible = true;
		private Override nodeOverride;
		private Appearance appearance;
		private bool isEditing;
		internal Rectangle bounds;

		/// <summary>Creates a node.</summary>
		public UltraTreeNode() : this(null, null) { }

		/// <summary>Creates a node with a key.</summary>
		public UltraTreeNode(string key) : this(key, null) { }

		/// <summary>Creates a node with a key and a text.</summary>
		public UltraTreeNode(string key, string text) : base(key)
		{
			this.text = text ?? string.Empty;
		}

		#region Tree structure

		/// <summary>The text shown for the node.</summary>
		public string Text
		{
			get { return this.text; }
			set
			{
				this.text = value ?? string.Empty;
				this.Invalidate();
			}
		}

		/// <summary>The child nodes.</summary>
		public TreeNodesCollection Nodes
		{
			get
			{
				if (this.nodes == null)
					this.nodes = new TreeNodesCollection(this.owningControl, this);
				return this.nodes;
			}
		}

		/// <summary>Whether the node has child nodes.</summary>
		public bool HasNodes { get { return this.nodes != null && this.nodes.Count > 0; } }

		/// <summary>Whether the node has child nodes that are shown.</summary>
		internal bool HasVisibleNodes
		{
			get
			{
				if (this.nodes == null)
					return false;
				foreach (UltraTreeNode node in this.nodes)
					if (node.Visible)
						return true;
				return false;
			}
		}

		/// <summary>The parent node, or null for a root node.</summary>
		public UltraTreeNode Parent { get { return this.parentNode; } }

		/// <summary>The collection that holds the node.</summary>
		public TreeNodesCollection ParentNodesCollection { get { return this.parentCollection; } }

		/// <summary>The tree that shows the node.</summary>
		public UltraTree Control { get { return this.owningControl; } }

		/// <summary>The index of the node among its siblings.</summary>
		public int Index { get { return this.parentCollection == null ? -1 : this.parentCollection.IndexOf(this); } }

		/// <summary>The depth of the node, 0 for a root node.</summary>
		public int Level { get { return this.parentNode == null ? 0 : this.parentNode.Level + 1; } }

		/// <summary>Whether the node is a root node.</summary>
		public bool IsRootLevelNode { get { return this.parentNode == null; } }

		/// <summary>The texts of the node and its ancestors, joined by the tree's path separator.</summary>
		public string FullPath
		{
			get
			{
				string separator = this.owningControl != null ? this.owningControl.PathSeparator : "\\";
				return this.parentNode == null ? this.text : this.parentNode.FullPath + separator + this.text;
			}
		}

		/// <summary>The index of the node among the nodes shown, or -1.</summary>
		public int VisibleIndex
		{
			get
			{
				if (this.owningControl == null)
					return -1;
				// Listing the visible nodes again (when they changed) gives every node its place.
				System.Collections.ArrayList list = this.owningControl.VisibleNodesArray;
				return this.visibleIndex >= 0 && this.visibleIndex < list.Count && list[this.visibleIndex] == this ? this.visibleIndex : -1;
			}
			internal set { this.visibleIndex = value; }
		}

		private int visibleIndex = -1;

		/// <summary>Whether the node itself is shown (its own flag; the ancestors are looked at by the caller).</summary>
		internal bool VisibleResolved { get { return this.visible; } }

		/// <summary>The height of the node's row, with the space between rows.</summary>
		internal int ItemHeightResolvedWithSpacing { get { return this.owningControl == null ? 0 : this.owningControl.RowHeight; } }

		/// <summary>The size of the node's row.</summary>
		internal Size Size { get { return this.bounds.Size; } }

		/// <summary>The distance of the node from the left edge of the tree (its indent).</summary>
		internal int OverallLeft { get { return this.owningControl == null ? 0 : this.Level * this.owningControl.Indent; } }

		/// <summary>Whether column headers show above the node (the nodes here show no columns).</summary>
		internal bool DisplaysHeaderArea { get { return false; } }

		/// <summary>Whether column headers show above the node when the given row is the first shown.</summary>
		internal bool DisplaysHeaderAreaHelper(int topVisibleIndex) { return false; }

		/// <summary>Whether the node and all its ancestors are expanded and shown.</summary>
		public bool IsInView
		{
			get
			{
				if (!this.visible)
					return false;
				for (UltraTreeNode p = this.parentNode; p != null; p = p.parentNode)
					if (!p.expanded || !p.visible)
						return false;
				return true;
			}
		}

		/// <summary>Removes the node from its collection.</summary>
		public void Remove()
		{
			if (this.parentCollection != null)
				this.parentCollection.Remove(this);
		}

		/// <summary>Moves the node next to another node.</summary>
		public void Reposition(UltraTreeNode node, NodePosition position)
		{
			if (node == null || node == this)
				return;
			TreeNodesCollection target = position == NodePosition.First || position == NodePosition.Last
				? node.Nodes : node.parentCollection;
			if (target == null)
				return;
			this.Remove();
			int index;
			switch (position)
			{
				case NodePosition.First: index = 0; break;
				case NodePosition.Last: index = target.Count; break;
				case NodePosition.Previous: index = target.IndexOf(node); break;
				default: index = target.IndexOf(node) + 1; break;
			}
			target.Insert(index, this);
		}

		/// <summary>Moves the node to the end of a collection.</summary>
		public void Reposition(TreeNodesCollection nodes) { this.Reposition(nodes, nodes.Count); }

		/// <summary>Moves the node into a collection.</summary>
		public void Reposition(TreeNodesCollection nodes, int index)
		{
			this.Remove();
			nodes.Insert(Math.Min(index, nodes.Count), this);
		}

		/// <summary>Sets the tree of the node and its descendants.</summary>
		internal void SetOwner(UltraTree tree)
		{
			this.owningControl = tree;
			if (this.nodes != null)
			{
				this.nodes.tree = tree;
				foreach (UltraTreeNode child in this.nodes)
					child.SetOwner(tree);
			}
		}

		#endregion

		#region State

		/// <summary>Whether the child nodes are shown; a change raises the expand or collapse events.</summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (this.expanded == value)
					return;
				UltraTree tree = this.owningControl;
				if (tree != null)
				{
					CancelableNodeEventArgs before = new CancelableNodeEventArgs(this);
					tree.FireEvent(value ? TreeEventIds.BeforeExpand : TreeEventIds.BeforeCollapse, before);
					if (before.Cancel)
						return;
				}
				this.expanded = value;
				if (tree != null)
				{
					tree.VisibleNodesManager.ProcessExpandedStateChanged(this, value);
					tree.Invalidate();
					tree.FireEvent(value ? TreeEventIds.AfterExpand : TreeEventIds.AfterCollapse, new NodeEventArgs(this));
				}
			}
		}

		/// <summary>Expands the node and all its descendants.</summary>
		public void ExpandAll()
		{
			this.Expanded = true;
			if (this.nodes != null)
				foreach (UltraTreeNode child in this.nodes)
					child.ExpandAll();
		}

		/// <summary>Collapses the node and all its descendants.</summary>
		public void CollapseAll()
		{
			if (this.nodes != null)
				foreach (UltraTreeNode child in this.nodes)
					child.CollapseAll();
			this.Expanded = false;
		}

		/// <summary>The check state; a change raises BeforeCheck (which may cancel it) and AfterCheck.</summary>
		public CheckState CheckedState
		{
			get { return this.checkedState; }
			set
			{
				if (this.checkedState == value)
					return;
				UltraTree tree = this.owningControl;
				if (tree != null)
				{
					BeforeCheckEventArgs before = new BeforeCheckEventArgs(this, value);
					tree.FireEvent(TreeEventIds.BeforeCheck, before);
					if (before.Cancel)
						return;
				}
				this.checkedState = value;
				this.Invalidate();
				if (tree != null)
					tree.FireEvent(TreeEventIds.AfterCheck, new NodeEventArgs(this));
			}
		}

		/// <summary>Whether the node is selected; setting it selects through the tree.</summary>
		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if (this.selected == value)
					return;
				UltraTree tree = this.owningControl;
				if (tree == null)
				{
					this.selected = value;
					return;
				}
				ISelectionManager manager = tree;
				if (value)
					manager.SelectItem(this, !tree.IsExtendedSelect);
				else
					manager.UnselectItem(this, false);
			}
		}

		/// <summary>Sets the selected state; true when it changed.</summary>
		internal bool InternalSelect(bool value)
		{
			if (this.selected == value)
				return false;
			this.selected = value;
			return true;
		}

		/// <summary>Whether the node may be selected now.</summary>
		internal bool CanBeSelected(bool clearExistingSelection)
		{
			if (!this.EnabledResolved || !this.visible || this.owningControl == null)
				return false;
			SelectType type = this.owningControl.SelectionTypeResolved(this);
			this.cachedCanBeSelected = type == SelectType.None ? CanBeSelectedType.None
				: type == SelectType.Extended || type == SelectType.ExtendedAutoDrag ? CanBeSelectedType.Extended : CanBeSelectedType.Single;
			return type != SelectType.None;
		}

		/// <summary>Whether the node can be clicked.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; this.Invalidate(); }
		}

		/// <summary>Whether the node and its ancestors are enabled.</summary>
		public bool EnabledResolved
		{
			get { return this.enabled && (this.parentNode == null || this.parentNode.EnabledResolved) && (this.owningControl == null || this.owningControl.Enabled); }
		}

		/// <summary>Whether the node is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value)
					return;
				this.visible = value;
				if (this.owningControl != null)
				{
					if (!this.owningControl.VisibleNodesManager.ProcessVisibleStateChanged(this, value))
						this.owningControl.DirtyVisibleNodes();
					this.owningControl.Invalidate();
				}
			}
		}

		/// <summary>Whether the node is the tree's active node.</summary>
		public bool IsActive { get { return this.owningControl != null && this.owningControl.ActiveNode == this; } }

		/// <summary>Makes the node the tree's active node.</summary>
		public void Activate()
		{
			if (this.owningControl != null)
				this.owningControl.ActiveNode = this;
		}

		/// <summary>Scrolls the node into view.</summary>
		public void BringIntoView()
		{
			for (UltraTreeNode p = this.parentNode; p != null; p = p.parentNode)
				p.Expanded = true;
		}

		/// <summary>Whether the node's text is being edited.</summary>
		public bool IsEditing { get { return this.isEditing; } }

		/// <summary>Starts editing the node's text.</summary>
		public void BeginEdit()
		{
			if (this.owningControl != null)
				this.owningControl.BeginNodeEdit(this);
		}

		/// <summary>Ends editing the node's text, keeping or dropping the edit.</summary>
		public void EndEdit(bool cancel)
		{
			if (this.owningControl != null)
				this.owningControl.EndNodeEdit(cancel);
		}

		internal void SetEditing(bool value) { this.isEditing = value; }

		/// <summary>Expands the ancestors and scrolls the node's row into view.</summary>
		internal void BringIntoViewHelper(bool includeChildNodes, bool includeHorizontal)
		{
			this.BringIntoViewHelper(includeChildNodes, includeHorizontal, true, false);
		}

		/// <summary>Expands the ancestors and scrolls the node's row into view when asked to.</summary>
		internal void BringIntoViewHelper(bool includeChildNodes, bool includeHorizontal, bool includeVertical, bool leftOnly)
		{
			this.BringIntoView();
			if (includeVertical && this.owningControl != null)
				this.owningControl.EnsureRowShown(this);
		}

		/// <summary>The editor of the node's text; null: the tree edits the text in a text box of its own.</summary>
		internal EmbeddableEditorBase EditorResolved { get { return null; } }

		/// <summary>The state an editor keeps for the node.</summary>
		internal object EditorContext { get; set; }

		/// <summary>The text drawn for the node.</summary>
		internal string TextToRender { get { return this.text; } }

		/// <summary>Whether the node's text wraps (it shows on one line here).</summary>
		internal bool MultilineResolved { get { return false; } }

		/// <summary>The looks of the node while its text is edited: its own looks.</summary>
		internal void ResolveLabelEditAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.ResolveAppearance(ref appearance, ref requestedProps);
		}

		#endregion

		#region Looks

		/// <summary>The settings of this node that override the tree's.</summary>
		public Override Override
		{
			get
			{
				if (this.nodeOverride == null)
					this.nodeOverride = new Override { control = this.owningControl };
				return this.nodeOverride;
			}
			set { this.nodeOverride = value; this.Invalidate(); }
		}

		internal bool HasOverride { get { return this.nodeOverride != null; } }

		/// <summary>The appearance of the node.</summary>
		public Appearance Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Appearance();
				return this.appearance;
			}
			set { this.appearance = value; this.Invalidate(); }
		}

		internal bool HasAppearance { get { return this.appearance != null; } }

		/// <summary>The images shown left of the text.</summary>
		public System.Collections.ArrayList LeftImages { get; } = new System.Collections.ArrayList();

		/// <summary>The images shown right of the text.</summary>
		public System.Collections.ArrayList RightImages { get; } = new System.Collections.ArrayList();

		/// <summary>The rectangle of the node in the tree.</summary>
		public Rectangle Bounds { get { return this.bounds; } }

		/// <summary>The rectangle of the node's text.</summary>
		public Rectangle ItemRect { get { return this.bounds; } }

		/// <summary>Whether the node has an own selected appearance.</summary>
		internal bool HasSelectedNodeAppearance
		{
			get { return this.nodeOverride != null && this.nodeOverride.SelectedNodeAppearance != null; }
		}

		/// <summary>Lets the tree measure the node again.</summary>
		/// <summary>Fills in the node's looks: its own appearance, then the selected or active node appearance, then the node appearance of the settings.</summary>
		internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.appearance != null)
				this.appearance.MergeData(ref appearance, ref requestedProps);
			for (UltraTreeNode n = this; n != null; n = n.parentNode)
			{
				if (!n.HasOverride)
					continue;
				if (this.selected && n.Override.SelectedNodeAppearance != null)
					n.Override.SelectedNodeAppearance.MergeData(ref appearance, ref requestedProps);
				if (this.IsActive)
					n.Override.ActiveNodeAppearance.MergeData(ref appearance, ref requestedProps);
				if (n.Override.HasNodeAppearance)
					n.Override.NodeAppearance.MergeData(ref appearance, ref requestedProps);
			}
			if (this.owningControl != null)
			{
				Override treeOverride = this.owningControl.Override;
				if (this.selected && treeOverride.SelectedNodeAppearance != null)
					treeOverride.SelectedNodeAppearance.MergeData(ref appearance, ref requestedProps);
				if (treeOverride.HasNodeAppearance)
					treeOverride.NodeAppearance.MergeData(ref appearance, ref requestedProps);
			}
		}

		private NodeStyle NodeStyleResolved
		{
			get { return this.owningControl != null ? this.owningControl.NodeStyleResolved(this) : (this.HasOverride ? this.Override.NodeStyle : NodeStyle.Standard); }
		}

		/// <summary>Whether the node shows a check box.</summary>
		internal bool IsStyleCheckBox
		{
			get { NodeStyle style = this.NodeStyleResolved; return style == NodeStyle.CheckBox || style == NodeStyle.CheckBoxTriState; }
		}

		/// <summary>Whether the check box of the node has a third (indeterminate) state.</summary>
		internal bool IsTriStateCheckBox { get { return this.NodeStyleResolved == NodeStyle.CheckBoxTriState; } }

		/// <summary>Whether the node shows an option button.</summary>
		internal bool IsStyleOptionButton { get { return this.NodeStyleResolved == NodeStyle.OptionButton; } }

		/// <summary>Whether room for a check box is kept in front of the text when the node shows none (not here).</summary>
		internal bool ReserveCheckBoxSpaceResolved { get { return false; } }

		/// <summary>Does the double-click action of the node: toggles its expansion unless the settings say none.</summary>
		internal void ProcessDoubleClick(bool adjustableArea)
		{
			NodeDoubleClickAction action = NodeDoubleClickAction.Default;
			for (UltraTreeNode n = this; n != null && action == NodeDoubleClickAction.Default; n = n.parentNode)
				if (n.HasOverride)
					action = n.Override.NodeDoubleClickAction;
			if (action == NodeDoubleClickAction.Default && this.owningControl != null)
				action = this.owningControl.Override.NodeDoubleClickAction;
			if ((action == NodeDoubleClickAction.Default || action == NodeDoubleClickAction.ToggleExpansion) && this.HasNodes)
				this.Expanded = !this.Expanded;
		}

		private AccessibleObject accessibilityObject;

		/// <summary>The accessible object of the node (its text, for screen readers).</summary>
		internal AccessibleObject AccessibilityObject
		{
			get { return this.accessibilityObject ?? (this.accessibilityObject = new NodeAccessibleObject(this)); }
		}

		internal void RefreshMetrics() { this.Invalidate(); }

		/// <summary>The element of the node; the tree draws its nodes itself.</summary>
		internal TreeNodeUIElement UIElement { get { return null; } }

		private void Invalidate()
		{
			if (this.owningControl != null)
				this.owningControl.Invalidate();
		}

		#endregion

		#region Cells, columns and binding

		private CanBeSelectedType cachedCanBeSelected;
		private Hashtable changedBoundCellsHash;
		private Hashtable cellValues;
		private Hashtable pendingCellValues;
		private int boundRootDescendantCount;
		private object listObject;
		private AllowCellEdit allowCellEdit;
		private PropertyDescriptorInfo propertyDescriptorInfo;
		private ColumnSetLayoutManager.LayoutPositionCalculator layoutPositionCalculator;
		private int verifiedDataListVersion = -1;
		private object sparseArrayOwnerData;
		private bool isBandNode;
		private int columnsCollectionVersion = -1;
		private int index = -1;
		private Size constrainedTextSize;
		private UltraTreeNodeCellsCollection cells;

		/// <summary>The parent node.</summary>
		private UltraTreeNode parent { get { return this.parentNode; } }

		/// <summary>The column set of a node: the tree's first column set, when the tree has column sets.</summary>
		internal UltraTreeColumnSet GetColumnSet(NodeColumnRelationship relationship)
		{
			if (this.owningControl == null || !this.owningControl.ColumnSettings.HasColumnSets)
				return null;
			return this.owningControl.ColumnSettings.ColumnSets[0];
		}

		/// <summary>Whether the node shows cells (a column set, in a view style other than the standard one).</summary>
		internal bool ShowColumnsResolved
		{
			get { return this.owningControl != null && !this.owningControl.IsViewStyleStandard && this.DisplayColumnSetResolved != null; }
		}

		/// <summary>The columns of the node's data.</summary>
		internal TreeColumnsCollection DataColumns
		{
			get
			{
				UltraTreeColumnSet set = this.DataColumnSetResolved;
				return set != null ? set.Columns : new TreeColumnsCollection();
			}
		}

		/// <summary>The cells of the node.</summary>
		public UltraTreeNodeCellsCollection Cells { get { return this.cells ?? (this.cells = new UltraTreeNodeCellsCollection(this)); } }

		/// <summary>The kept cell values, one entry for each data column.</summary>
		internal Hashtable CellValues
		{
			get
			{
				if (this.cellValues == null)
					this.cellValues = this.NewColumnTable();
				else
					this.VerifyCachedCellValues();
				return this.cellValues;
			}
		}

		/// <summary>The cell values set but not yet committed, one entry for each data column.</summary>
		internal Hashtable PendingCellValues
		{
			get
			{
				if (this.pendingCellValues == null)
					this.pendingCellValues = this.NewColumnTable();
				else
					this.VerifyCachedCellValues();
				return this.pendingCellValues;
			}
		}

		private Hashtable NewColumnTable()
		{
			TreeColumnsCollection columns = this.DataColumns;
			Hashtable table = new Hashtable(columns.Count);
			for (int i = 0; i < columns.Count; i++)
				table[columns[i]] = null;
			return table;
		}

		/// <summary>Drops the cell values not yet committed.</summary>
		internal void ResetPendingCellValues()
		{
			if (this.pendingCellValues == null)
				return;
			foreach (object key in new ArrayList(this.pendingCellValues.Keys))
				this.pendingCellValues[key] = null;
		}

		/// <summary>Whether the node's list object is bound (its collection is bound to a list).</summary>
		internal bool IsBound() { return this.parentCollection != null && this.parentCollection.IsBound; }

		/// <summary>The distance of the node's row from the left edge of its root level.</summary>
		internal int Indentation { get { return this.owningControl == null ? 0 : this.Level * this.owningControl.IndentResolved; } }

		/// <summary>Whether the child node collection was made.</summary>
		internal bool HasNodesCollectionBeenCreated { get { return this.nodes != null; } }

		/// <summary>The next row's node, or null (skipping disabled nodes when asked).</summary>
		internal UltraTreeNode GetNextVisibleNode(bool enabledOnly) { return this.GetVisibleNodeFrom(1, enabledOnly); }

		/// <summary>The previous row's node, or null (skipping disabled nodes when asked).</summary>
		internal UltraTreeNode GetPrevVisibleNode(bool enabledOnly) { return this.GetVisibleNodeFrom(-1, enabledOnly); }

		private UltraTreeNode GetVisibleNodeFrom(int step, bool enabledOnly)
		{
			int i = this.VisibleIndex;
			if (i < 0)
				return null;
			ArrayList list = this.owningControl.VisibleNodesArray;
			for (i += step; i >= 0 && i < list.Count; i += step)
			{
				UltraTreeNode node = (UltraTreeNode)list[i];
				if (!enabledOnly || node.EnabledResolved)
					return node;
			}
			return null;
		}

		/// <summary>Adds the heights of the rows of the node's shown descendants.</summary>
		internal void CalcAllDescendantsHeight(ref int height)
		{
			if (!this.expanded || this.nodes == null)
				return;
			foreach (UltraTreeNode child in this.nodes)
			{
				if (!child.Visible)
					continue;
				height += child.ItemHeightResolvedWithSpacing;
				child.CalcAllDescendantsHeight(ref height);
			}
		}

		/// <summary>Widens the right extent to the right edges of the node's shown descendants.</summary>
		internal void CalcAllDescendantsRightExtent(ref int right)
		{
			if (!this.expanded || this.nodes == null)
				return;
			foreach (UltraTreeNode child in this.nodes)
			{
				if (!child.Visible)
					continue;
				right = Math.Max(right, child.Bounds.Right);
				child.CalcAllDescendantsRightExtent(ref right);
			}
		}

		/// <summary>Whether the mouse is over the node.</summary>
		internal bool IsHotTracking { get { return this.owningControl != null && this.owningControl.HotTrackedNode == this; } }

		/// <summary>The first, last, next or previous node among the node's siblings, or null.</summary>
		internal UltraTreeNode GetSibling(NodePosition position)
		{
			TreeNodesCollection siblings = this.parentCollection;
			if (siblings == null || siblings.Count == 0)
				return null;
			int i = siblings.IndexOf(this);
			switch (position)
			{
				case NodePosition.First: return siblings[0];
				case NodePosition.Last: return siblings[siblings.Count - 1];
				case NodePosition.Previous: return i > 0 ? siblings[i - 1] : null;
				default: return i >= 0 && i + 1 < siblings.Count ? siblings[i + 1] : null;
			}
		}

		/// <summary>The accessible object of the box the node's text is edited in, or null.</summary>
		internal AccessibleObject EditorAccessibilityObject
		{
			get { return this.isEditing && this.owningControl != null && this.owningControl.EditBox != null ? this.owningControl.EditBox.AccessibilityObject : null; }
		}

		/// <summary>The rectangle of the node's text.</summary>
		internal Rectangle TextRectangle { get; set; }

		#endregion

		#region Copying, ordering and saving

		/// <summary>Creates a node from saved data.</summary>
		protected UltraTreeNode(SerializationInfo info, StreamingContext context) : base((string)info.GetValue("Key", typeof(string)))
		{
			this.text = info.GetString("Text") ?? string.Empty;
			this.expanded = info.GetBoolean("Expanded");
			this.checkedState = (CheckState)info.GetInt32("CheckedState");
			this.enabled = info.GetBoolean("Enabled");
			this.visible = info.GetBoolean("Visible");
			UltraTreeNode[] children = (UltraTreeNode[])info.GetValue("Nodes", typeof(UltraTreeNode[]));
			if (children != null)
				foreach (UltraTreeNode child in children)
					this.Nodes.Add(child);
		}

		/// <summary>Saves the node's key, text, state and child nodes.</summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Key", this.Key);
			info.AddValue("Text", this.text);
			info.AddValue("Expanded", this.expanded);
			info.AddValue("CheckedState", (int)this.checkedState);
			info.AddValue("Enabled", this.enabled);
			info.AddValue("Visible", this.visible);
			UltraTreeNode[] children = new UltraTreeNode[this.nodes == null ? 0 : this.nodes.Count];
			for (int i = 0; i < children.Length; i++)
				children[i] = this.nodes[i];
			info.AddValue("Nodes", children, typeof(UltraTreeNode[]));
		}

		/// <summary>Called when the saved nodes were all read back.</summary>
		void IDeserializationCallback.OnDeserialization(object sender) { }

		/// <summary>Orders nodes by their text.</summary>
		int IComparable.CompareTo(object obj)
		{
			UltraTreeNode other = obj as UltraTreeNode;
			return other == null ? 1 : string.Compare(this.text, other.text, StringComparison.CurrentCulture);
		}

		/// <summary>A copy of the node: its key, text, state, settings and a copy of each child node.</summary>
		object ICloneable.Clone()
		{
			UltraTreeNode copy = new UltraTreeNode(this.Key, this.text);
			copy.expanded = this.expanded;
			copy.checkedState = this.checkedState;
			copy.enabled = this.enabled;
			copy.visible = this.visible;
			copy.nodeOverride = this.nodeOverride;
			copy.appearance = this.appearance;
			copy.Tag = this.Tag;
			if (this.nodes != null)
				foreach (UltraTreeNode child in this.nodes)
					copy.Nodes.Add((UltraTreeNode)((ICloneable)child).Clone());
			return copy;
		}

		#endregion

		#region ISelectableItem

		bool ISelectableItem.IsDraggable { get { return true; } }

		bool ISelectableItem.IsSelectable { get { return this.CanBeSelected(false); } }

		bool ISelectableItem.IsSelected { get { return this.selected; } }

		bool ISelectableItem.IsTabStop { get { return true; } }

		#endregion

		/// <summary>The text of the node.</summary>
		public override string ToString() { return this.text; }
	}
}
