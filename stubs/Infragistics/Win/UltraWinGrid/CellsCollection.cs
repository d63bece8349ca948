// Stand-in for the missing rest of the control library: the cells of a row, made when first asked for.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The cells of a row: one for each column of the row's band, made when first asked for.
	/// </summary>
	public partial class CellsCollection : IEnumerable<UltraGridCell>
	{
		private readonly UltraGridRow row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

		/// <summary>Creates the cells of the row.</summary>
		internal CellsCollection( UltraGridRow row )
		{
			this.row = row;
		}

		/// <summary>The number of columns (and so cells) of the row.</summary>
		public int Count { get { return this.Columns.Count; } }

		private ColumnsCollection Columns { get { return this.row.Band != null && this.row.Band.Columns != null ? this.row.Band.Columns : new ColumnsCollection(); } }

		/// <summary>The cell of the column.</summary>
		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				UltraGridCell cell;
				if ( !this.cells.TryGetValue( column, out cell ) )
				{
					cell = new UltraGridCell( this.row, column );
					this.cells[column] = cell;
				}
				return cell;
			}
		}

		/// <summary>The cell of the column at the position.</summary>
		public UltraGridCell this[int index] { get { return this[this.Columns[index]]; } }

		/// <summary>The cell of the column of the key.</summary>
		public UltraGridCell this[string key] { get { return this[this.Columns[key]]; } }

		/// <summary>True if a column of the row's band has the key.</summary>
		public bool Exists( string key ) { return this.Columns.Exists( key ); }

		/// <summary>True if the cell of the column has been made.</summary>
		internal bool HasCell( UltraGridColumn column ) { return this.cells.ContainsKey( column ); }

		/// <summary>True if the cell of the column at the position has been made.</summary>
		internal bool HasCell( int index ) { return index >= 0 && index < this.Columns.Count && this.cells.ContainsKey( this.Columns[index] ); }

		/// <summary>Adds a cell made elsewhere.</summary>
		internal void InternalAdd( UltraGridCell cell ) { this.cells[cell.Column] = cell; }

		/// <summary>Forgets the made cells.</summary>
		internal void Clear() { this.cells.Clear(); }

		/// <summary>Enumerates the cells, in column order.</summary>
		public IEnumerator<UltraGridCell> GetEnumerator()
		{
			foreach ( UltraGridColumn column in this.Columns )
				yield return this[column];
		}

		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}
}
