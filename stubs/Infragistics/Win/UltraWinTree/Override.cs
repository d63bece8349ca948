// Stand-in for the missing rest of the control library: the settings of a tree, a level of nodes or a node.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Settings of the tree, a level or a node; a node's own settings win over the tree's.</summary>
	public class Override : SubObjectBase
	{
		private AppearanceBase nodeAppearance;
		private AppearanceBase activeNodeAppearance;
		private AppearanceBase selectedNodeAppearance;
		private AppearanceBase hotTrackingNodeAppearance;
		private Appearance expandedNodeAppearance;

		/// <summary>Creates empty settings.</summary>
		public Override() { }

		/// <summary>How nodes are drawn (check boxes among them).</summary>
		public NodeStyle NodeStyle { get; set; }

		internal UltraTree control;

		/// <summary>The tree the settings belong to (null until the tree or one of its nodes takes them).</summary>
		public UltraTree Control { get { return this.control; } }

		/// <summary>How nodes are sorted.</summary>
		public SortType Sort { get; set; }

		/// <summary>What double-clicking a node does.</summary>
		public NodeDoubleClickAction NodeDoubleClickAction { get; set; }

		/// <summary>What a click on a node's cell does.</summary>
		public CellClickAction CellClickAction { get; set; }

		/// <summary>Whether the cell click action is set here.</summary>
		internal bool ShouldSerializeCellClickAction() { return this.CellClickAction != CellClickAction.Default; }

		/// <summary>How many nodes may be selected.</summary>
		public SelectType SelectionType { get; set; }

		/// <summary>When the expansion indicator is shown.</summary>
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }

		/// <summary>When node tooltips are shown.</summary>
		public TipStyleNode TipStyleNode { get; set; }

		/// <summary>Whether node texts may be edited.</summary>
		public DefaultableBoolean LabelEdit { get; set; }

		/// <summary>Whether the user may edit cells.</summary>
		public AllowCellEdit AllowCellEdit { get; set; }

		/// <summary>Whether nodes may be hot tracked.</summary>
		public DefaultableBoolean HotTracking { get; set; }

		/// <summary>The height of nodes, -1 for the default.</summary>
		public int ItemHeight { get; set; } = -1;

		/// <summary>The appearance of nodes.</summary>
		public AppearanceBase NodeAppearance { get { return this.nodeAppearance ?? (this.nodeAppearance = new Appearance()); } set { this.nodeAppearance = value; if (this.control != null) this.control.Invalidate(); } }

		/// <summary>The appearance of the active node.</summary>
		public AppearanceBase ActiveNodeAppearance { get { return this.activeNodeAppearance ?? (this.activeNodeAppearance = new Appearance()); } set { this.activeNodeAppearance = value; } }

		/// <summary>The appearance of selected nodes.</summary>
		public AppearanceBase SelectedNodeAppearance { get { return this.selectedNodeAppearance; } set { this.selectedNodeAppearance = value; } }

		/// <summary>The appearance of the node under the mouse.</summary>
		public AppearanceBase HotTrackingNodeAppearance { get { return this.hotTrackingNodeAppearance ?? (this.hotTrackingNodeAppearance = new Appearance()); } set { this.hotTrackingNodeAppearance = value; } }

		/// <summary>The appearance of expanded nodes.</summary>
		public Appearance ExpandedNodeAppearance { get { return this.expandedNodeAppearance ?? (this.expandedNodeAppearance = new Appearance()); } set { this.expandedNodeAppearance = value; } }

		internal bool HasNodeAppearance { get { return this.nodeAppearance != null; } }
	}
}
