// Stand-in for the missing rest of the control library: the rows of a band under one parent (or at the root): the bound list's items as grid rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The rows of a band under one parent (or at the root): the bound list's items as grid rows.
	/// </summary>
	public partial class RowsCollection : SubObjectBase, IEnumerable<UltraGridRow>
	{
		private readonly List<UltraGridRow> items = new List<UltraGridRow>();
		private readonly UltraGridBand band;
		private readonly UltraGridRow parentRow;

		/// <summary>Creates the rows of the band under the parent row (null at the root).</summary>
		internal RowsCollection( UltraGridBand band, UltraGridRow parentRow ) { this.band = band; this.parentRow = parentRow; }

		/// <summary>The band of the rows.</summary>
		public UltraGridBand Band { get { return this.band; } }

		/// <summary>The parent row, or null at the root.</summary>
		public UltraGridRow ParentRow { get { return this.parentRow; } }

		/// <summary>The number of rows.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The row at the index.</summary>
		public UltraGridRow this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the row.</summary>
		internal int InternalAdd( UltraGridRow row ) { this.items.Add( row ); this.listOrder.Add( row ); return this.items.Count - 1; }

		/// <summary>Puts the row of a new list item at its place in the list order, and into the shown order
		/// (by the band's sort when it is sorted).</summary>
		internal void InternalInsert( int listIndex, UltraGridRow row )
		{
			int index = Math.Max( 0, Math.Min( listIndex, this.listOrder.Count ) );
			this.listOrder.Insert( index, row );
			this.items.Insert( Math.Min( index, this.items.Count ), row );
			this.ApplySort();
		}

		/// <summary>Takes out the row at the index of the list order; null when there is none.</summary>
		internal UltraGridRow InternalRemoveAt( int listIndex )
		{
			if ( listIndex < 0 || listIndex >= this.listOrder.Count )
				return null;
			UltraGridRow row = this.listOrder[listIndex];
			this.listOrder.RemoveAt( listIndex );
			this.items.Remove( row );
			return row;
		}

		/// <summary>Orders the rows by the band's sorted columns, if it has any.</summary>
		internal void ApplySort()
		{
			if ( this.band != null && this.band.SortedColumns.Count > 0 )
				this.SortBy( new List<UltraGridColumn>( this.band.SortedColumns ) );
		}

		/// <summary>Removes all rows.</summary>
		internal void InternalClear() { this.items.Clear(); this.listOrder.Clear(); }

		/// <summary>The rows in the order of the bound list.</summary>
		private readonly List<UltraGridRow> listOrder = new List<UltraGridRow>();

		/// <summary>Orders the rows by the cell values of the columns (each ascending or descending by its sort indicator); no columns: the bound list's order.</summary>
		internal void SortBy( IList<UltraGridColumn> columns )
		{
			List<UltraGridRow> sorted = new List<UltraGridRow>( this.listOrder );
			if ( columns != null && columns.Count > 0 )
			{
				Dictionary<UltraGridRow, int> position = new Dictionary<UltraGridRow, int>();
				for ( int i = 0; i < sorted.Count; i++ )
					position[sorted[i]] = i;
				sorted.Sort( delegate( UltraGridRow x, UltraGridRow y )
				{
					foreach ( UltraGridColumn column in columns )
					{
						int r = CompareValues( x.GetCellValue( column ), y.GetCellValue( column ) );
						if ( r != 0 )
							return column.SortIndicator == SortIndicator.Descending ? -r : r;
					}
					return position[x].CompareTo( position[y] );
				} );
			}
			this.items.Clear();
			this.items.AddRange( sorted );
		}

		private static int CompareValues( object a, object b )
		{
			bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
			if ( aNull || bNull )
				return aNull == bNull ? 0 : ( aNull ? -1 : 1 );
			IComparable ca = a as IComparable;
			if ( ca != null && a.GetType() == b.GetType() )
				return ca.CompareTo( b );
			return string.Compare( a.ToString(), b.ToString(), StringComparison.CurrentCulture );
		}

		/// <summary>The index of the row, or -1.</summary>
		public int IndexOf( UltraGridRow row ) { return this.items.IndexOf( row ); }

		/// <summary>Enumerates the rows.</summary>
		public IEnumerator<UltraGridRow> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
