// Stand-in for the missing rest of the control library: the override settings the program's list grids set (kept as set).
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The override settings of a layout or band that the list grids set; each keeps its value.</summary>
	partial class UltraGridOverride
	{
		private AppearanceBase activeCellAppearance, activeRowAppearance, activeRowCellAppearance, cardAreaAppearance,
			cellAppearance, groupByRowAppearance, headerAppearance, rowAlternateAppearance, rowAppearance,
			selectedCellAppearance, selectedRowAppearance, templateAddRowAppearance;

		private static AppearanceBase Get( ref AppearanceBase field ) { return field ?? ( field = new Infragistics.Win.Appearance() ); }

		/// <summary>Appearance of the active cell.</summary>
		public AppearanceBase ActiveCellAppearance { get { return Get( ref this.activeCellAppearance ); } set { this.activeCellAppearance = value; } }
		/// <summary>Appearance of the active row.</summary>
		public AppearanceBase ActiveRowAppearance { get { return Get( ref this.activeRowAppearance ); } set { this.activeRowAppearance = value; } }
		/// <summary>Appearance of the cells of the active row.</summary>
		public AppearanceBase ActiveRowCellAppearance { get { return Get( ref this.activeRowCellAppearance ); } set { this.activeRowCellAppearance = value; } }
		/// <summary>Appearance of the card area.</summary>
		public AppearanceBase CardAreaAppearance { get { return Get( ref this.cardAreaAppearance ); } set { this.cardAreaAppearance = value; } }
		/// <summary>Appearance of the cells.</summary>
		public AppearanceBase CellAppearance { get { return Get( ref this.cellAppearance ); } set { this.cellAppearance = value; } }
		/// <summary>Appearance of the group-by rows.</summary>
		public AppearanceBase GroupByRowAppearance { get { return Get( ref this.groupByRowAppearance ); } set { this.groupByRowAppearance = value; } }
		/// <summary>Appearance of the column headers.</summary>
		public AppearanceBase HeaderAppearance { get { return Get( ref this.headerAppearance ); } set { this.headerAppearance = value; } }
		/// <summary>Appearance of every other row.</summary>
		public AppearanceBase RowAlternateAppearance { get { return Get( ref this.rowAlternateAppearance ); } set { this.rowAlternateAppearance = value; } }
		/// <summary>Appearance of the rows.</summary>
		public AppearanceBase RowAppearance { get { return Get( ref this.rowAppearance ); } set { this.rowAppearance = value; } }
		/// <summary>Appearance of selected cells.</summary>
		public AppearanceBase SelectedCellAppearance { get { return Get( ref this.selectedCellAppearance ); } set { this.selectedCellAppearance = value; } }
		/// <summary>Appearance of selected rows.</summary>
		public AppearanceBase SelectedRowAppearance { get { return Get( ref this.selectedRowAppearance ); } set { this.selectedRowAppearance = value; } }
		/// <summary>Appearance of the template add-row.</summary>
		public AppearanceBase TemplateAddRowAppearance { get { return Get( ref this.templateAddRowAppearance ); } set { this.templateAddRowAppearance = value; } }

		/// <summary>Whether new rows can be added, and where.</summary>
		public AllowAddNew AllowAddNew { get; set; }
		/// <summary>How columns can be moved.</summary>
		public AllowColMoving AllowColMoving { get; set; }
		/// <summary>How columns can be sized.</summary>
		public AllowColSizing AllowColSizing { get; set; }
		/// <summary>How columns can be swapped.</summary>
		public AllowColSwapping AllowColSwapping { get; set; }
		/// <summary>Which clipboard operations work on several cells (flags).</summary>
		public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
		/// <summary>Whether rows can be deleted.</summary>
		public DefaultableBoolean AllowDelete { get; set; }
		/// <summary>Whether rows can be grouped by a column.</summary>
		public DefaultableBoolean AllowGroupBy { get; set; }
		/// <summary>Whether rows can be filtered.</summary>
		public DefaultableBoolean AllowRowFiltering { get; set; }
		/// <summary>Whether row summaries are allowed.</summary>
		public AllowRowSummaries AllowRowSummaries { get; set; }
		/// <summary>Whether cells can be edited.</summary>
		public DefaultableBoolean AllowUpdate { get; set; }
		/// <summary>Border style of the cells.</summary>
		public UIElementBorderStyle BorderStyleCell { get; set; }
		/// <summary>Border style of the rows.</summary>
		public UIElementBorderStyle BorderStyleRow { get; set; }
		/// <summary>What a click on a cell does.</summary>
		public CellClickAction CellClickAction { get; set; }
		/// <summary>Padding inside the cells.</summary>
		public int CellPadding { get; set; }
		/// <summary>Height of a row, in pixels (0: from the font).</summary>
		public int DefaultRowHeight { get; set; }
		/// <summary>When rows show an expansion indicator.</summary>
		public ShowExpansionIndicator ExpansionIndicator { get; set; }
		/// <summary>When a filter is applied.</summary>
		public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
		/// <summary>The default filter operator.</summary>
		public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
		/// <summary>The provider of the filter drop-downs.</summary>
		public IFilterUIProvider FilterUIProvider { get; set; }
		/// <summary>How filters are entered.</summary>
		public FilterUIType FilterUIType { get; set; }
		/// <summary>Text of a group-by row ([value], [count] are replaced).</summary>
		public string GroupByRowDescriptionMask { get; set; } = "[caption] : [value] ([count])";
		/// <summary>Whether group-by rows start expanded.</summary>
		public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
		/// <summary>What a click on a column header does.</summary>
		public HeaderClickAction HeaderClickAction { get; set; }
		/// <summary>Where headers are shown.</summary>
		public HeaderPlacement HeaderPlacement { get; set; }
		/// <summary>Style of the headers.</summary>
		public HeaderStyle HeaderStyle { get; set; }
		/// <summary>When equal neighbouring cells are merged.</summary>
		public MergedCellStyle MergedCellStyle { get; set; }
		/// <summary>Text shown for empty cells.</summary>
		public string NullText { get; set; } = string.Empty;
		/// <summary>Style of the row selector header.</summary>
		public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
		/// <summary>Whether rows show row selectors.</summary>
		public DefaultableBoolean RowSelectors { get; set; }
		/// <summary>How rows are sized.</summary>
		public RowSizing RowSizing { get; set; }
		/// <summary>Where summaries are shown.</summary>
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		/// <summary>When a cell shows its tooltip.</summary>
		public TipStyle TipStyleCell { get; set; }
	}
}
