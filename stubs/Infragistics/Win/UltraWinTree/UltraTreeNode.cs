// Stand-in for the missing rest of the control library: the node of a tree: text, child nodes, expansion, check state and selection.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A node of a tree. Expanding, checking and selecting a node raise the tree's Before and After
	/// events; selection goes through the tree's selection manager.
	/// </summary>
	public partial class UltraTreeNode : KeyedSubObjectBase, ISelectableItem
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

		/// <summary>The column set the node shows (none: the nodes here show text only).</summary>
		public UltraTreeColumnSet DisplayColumnSetResolved { get { return null; } }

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

		/// <summary>Whether the user may edit the node's text.</summary>
		public AllowCellEdit AllowCellEdit { get; set; }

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
			get { return this.accessibilityObject ?? (this.accessibilityObject = new NodeTextAccessibleObject(this)); }
		}

		private sealed class NodeTextAccessibleObject : AccessibleObject
		{
			private readonly UltraTreeNode node;
			internal NodeTextAccessibleObject(UltraTreeNode node) { this.node = node; }
			public override string Name { get { return this.node.Text; } set { } }
			public override AccessibleRole Role { get { return AccessibleRole.OutlineItem; } }
		}

		internal void RefreshMetrics() { this.Invalidate(); }

		/// <summary>The element of the node; the tree draws its nodes itself.</summary>
		internal UIElement UIElement { get { return null; } }

		private void Invalidate()
		{
			if (this.owningControl != null)
				this.owningControl.Invalidate();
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
