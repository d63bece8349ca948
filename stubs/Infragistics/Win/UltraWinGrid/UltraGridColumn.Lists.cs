// Stand-in for the missing rest of the control library: the column settings the program's list grids set (kept as set).
using System.ComponentModel;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The column settings the list grids set; each keeps its value.</summary>
	partial class UltraGridColumn
	{
		private AppearanceBase cellAppearance;
		private string nullText;

		/// <summary>
		/// Creates the column as a form's designer does: key, group (-1: none), value list, position,
		/// sort indicator and whether it is hidden.
		/// </summary>
		public UltraGridColumn( string key, int group, object valueList, int position, SortIndicator sortIndicator, bool hidden ) : base( key )
		{
			this.SortIndicator = sortIndicator;
			this.Hidden = hidden;
		}

		/// <summary>Whether the rows can be filtered by this column.</summary>
		public DefaultableBoolean AllowRowFiltering { get; set; }
		/// <summary>How typed text is completed from the column's values.</summary>
		public AutoCompleteMode AutoCompleteMode { get; set; }
		/// <summary>How the column sizes itself to its contents.</summary>
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		/// <summary>Whether the cells can be activated and edited.</summary>
		public Activation CellActivation { get; set; }
		/// <summary>Appearance of the column's cells.</summary>
		public AppearanceBase CellAppearance { get { return this.cellAppearance ?? ( this.cellAppearance = new Infragistics.Win.Appearance() ); } set { this.cellAppearance = value; } }
		/// <summary>What a click on a cell of the column does.</summary>
		public CellClickAction CellClickAction { get; set; }
		/// <summary>Whether the cells wrap their text.</summary>
		public DefaultableBoolean CellMultiLine { get; set; }
		/// <summary>Caption of the column in the column chooser.</summary>
		public string ColumnChooserCaption { get; set; }
		/// <summary>The control that edits and shows the column's cells.</summary>
		public object EditorComponent { get; set; }
		/// <summary>Whether the column chooser leaves the column out.</summary>
		public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
		/// <summary>How rows are grouped by this column.</summary>
		public GroupByMode GroupByMode { get; set; }
		/// <summary>Input mask of the cells.</summary>
		public string MaskInput { get; set; }
		/// <summary>Largest width of the column (0: no limit).</summary>
		public int MaxWidth { get; set; }
		/// <summary>Text shown for empty cells.</summary>
		public string NullText { get { return this.nullText ?? string.Empty; } set { this.nullText = value; this.NullTextResolved = value; } }
		/// <summary>The prompt character of the mask.</summary>
		public char PromptChar { get; set; }
		/// <summary>Whether Tab stops on the column's cells.</summary>
		public bool TabStop { get; set; } = true;
	}
}
