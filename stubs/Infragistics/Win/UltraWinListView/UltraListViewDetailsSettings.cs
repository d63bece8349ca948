// Stand-in for the missing rest of the control library: the settings of the list view's details view.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Settings of the details view (also used for the list, tiles and thumbnails views).</summary>
	public class UltraListViewDetailsSettings
	{
		private readonly UltraListView owner;
		private CheckBoxStyle checkBoxStyle;
		private bool fullRowSelect;
		private AutoFitColumns autoFitColumns;

		internal UltraListViewDetailsSettings(UltraListView owner) { this.owner = owner; }

		/// <summary>Gets or sets whether columns can be moved.</summary>
		public bool AllowColumnMoving
		{
			get { return this.owner.AllowColumnReorder; }
			set { this.owner.AllowColumnReorder = value; }
		}

		/// <summary>Gets or sets whether columns can be sized.</summary>
		public bool AllowColumnSizing { get; set; } = true;

		/// <summary>Gets or sets whether a click on a header sorts by the column.</summary>
		public bool AllowColumnSorting { get; set; } = true;

		/// <summary>Gets or sets how the columns fit the width.</summary>
		public AutoFitColumns AutoFitColumns
		{
			get { return this.autoFitColumns; }
			set { this.autoFitColumns = value; this.owner.FitColumns(); }
		}

		/// <summary>Gets or sets whether items show a check box.</summary>
		public CheckBoxStyle CheckBoxStyle
		{
			get { return this.checkBoxStyle; }
			set { this.checkBoxStyle = value; this.owner.UpdateCheckBoxes(); }
		}

		/// <summary>Gets or sets how columns size themselves.</summary>
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }

		/// <summary>Gets or sets the header style.</summary>
		public HeaderStyle ColumnHeaderStyle { get; set; }

		/// <summary>Gets or sets whether a whole row is selected.</summary>
		public bool FullRowSelect
		{
			get { return this.fullRowSelect; }
			set { this.fullRowSelect = value; this.owner.FullRowSelect = value; }
		}

		/// <summary>Gets or sets the size of the images.</summary>
		public Size ImageSize { get; set; }

		/// <summary>Gets or sets the width of a column (list view).</summary>
		public int ColumnWidth { get; set; }

		/// <summary>Gets or sets whether the items flow into several columns (list view).</summary>
		public bool MultiColumn { get; set; } = true;

		/// <summary>Gets or sets the appearance of sub-items.</summary>
		public AppearanceBase SubItemAppearance { get; set; }

		/// <summary>Gets or sets whether sub-items are visible by default (tiles view).</summary>
		public bool SubItemsVisibleByDefault { get; set; }

		/// <summary>Gets or sets whether column headers are shown.</summary>
		public bool ColumnHeadersVisible { get; set; } = true;
	}
}
