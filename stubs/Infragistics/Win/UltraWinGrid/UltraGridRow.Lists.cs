// Stand-in for the missing rest of the control library: what the program's list grids do with a row.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Activating, hiding and expanding a row, and its settings the list grids set.</summary>
	partial class UltraGridRow
	{
		/// <summary>Makes the row the grid's active row; true when it is.</summary>
		public bool Activate()
		{
			UltraGridBase grid = this.GetGrid();
			if ( grid == null )
				return false;
			grid.ActiveRow = this;
			return grid.ActiveRow == this;
		}

		/// <summary>The value of the row's cell in the column of the key.</summary>
		public object GetCellValue( string columnKey )
		{
			return this.Cells[columnKey].Value;
		}

		/// <summary>Whether the row is the grid's active row.</summary>
		public bool Activated
		{
			get
			{
				UltraGridBase grid = this.GetGrid();
				return grid != null && grid.ActiveRow == this;
			}
		}

		/// <summary>Whether the row is hidden (filtered out of what the grid shows).</summary>
		public bool Hidden { get; set; }

		/// <summary>Whether the row's cells can be activated and edited.</summary>
		public Activation Activation { get; set; }

		/// <summary>Appearance of the row's cells.</summary>
		public AppearanceBase CellAppearance { get { return this.cellAppearance ?? ( this.cellAppearance = new Infragistics.Win.Appearance() ); } set { this.cellAppearance = value; this.HasCellAppearance = value != null; } }

		/// <summary>Text of the row (a group-by row's caption).</summary>
		public virtual string Description { get; set; }

		/// <summary>Whether the row has child rows to expand.</summary>
		public virtual bool IsExpandable
		{
			get
			{
				ChildBandsCollection childBands = this.ChildBands;
				if ( childBands != null )
					foreach ( UltraGridChildBand child in childBands )
						if ( child.Rows.Count > 0 )
							return true;
				return false;
			}
		}

		/// <summary>Expands the row and its descendants.</summary>
		public void ExpandAll()
		{
			this.Expanded = true;
			if ( this.ChildBands != null )
				foreach ( UltraGridChildBand child in this.ChildBands )
					foreach ( UltraGridRow row in child.Rows )
						row.ExpandAll();
		}

		/// <summary>Puts the row where the band's sort puts it (its rows are sorted again).</summary>
		public void RefreshSortPosition()
		{
			if ( this.ParentCollection != null )
				this.ParentCollection.ApplySort();
		}
	}
}
