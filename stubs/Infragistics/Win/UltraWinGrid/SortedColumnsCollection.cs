// Stand-in for the missing rest of the control library: the columns a band is sorted (and grouped) by, in order.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The columns a band is sorted (and grouped) by, in order; adding a column sets its sort indicator and group-by flag.
	/// </summary>
	public partial class SortedColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly UltraGridBand band;
		private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

		internal SortedColumnsCollection( UltraGridBand band )
		{
			this.band = band;
		}

		/// <summary>The number of sorted columns.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The sorted column at an index.</summary>
		public UltraGridColumn this[int index] { get { return this.items[index]; } }

		/// <summary>Sorts by the column with the key.</summary>
		public UltraGridColumn Add( string key, bool descending )
		{
			return this.Add( key, descending, false );
		}

		/// <summary>Sorts (and groups) by the column with the key.</summary>
		public UltraGridColumn Add( string key, bool descending, bool groupBy )
		{
			UltraGridColumn column = this.band != null && this.band.Columns != null ? this.band.Columns[key] : null;
			if ( column == null )
				throw new ArgumentException( "No column with the key " + key + ".", "key" );
			return this.Add( column, descending, groupBy );
		}

		/// <summary>Sorts (and groups) by the column; group-by columns come before the plain sort columns.</summary>
		public UltraGridColumn Add( UltraGridColumn column, bool descending, bool groupBy )
		{
			return this.Add( column, descending, groupBy, false );
		}

		/// <summary>Sorts (and groups) by the column, alone among the plain sort columns when asked: one sort change, as a header click makes.</summary>
		internal UltraGridColumn Add( UltraGridColumn column, bool descending, bool groupBy, bool alone )
		{
			UltraGridBase grid = this.Grid;
			if ( grid != null )
			{
				BeforeSortChangeEventArgs e = new BeforeSortChangeEventArgs( this.band, this );
				grid.FireEvent( GridEventIds.BeforeSortChange, e );
				if ( e.Cancel )
					return column;
			}
			this.items.Remove( column );
			if ( alone )
				foreach ( UltraGridColumn other in this.items.FindAll( c => !c.IsGroupByColumn ) )
				{
					this.items.Remove( other );
					other.SortIndicator = SortIndicator.None;
				}
			int index = groupBy ? this.LastGroupByColIndex + 1 : this.items.Count;
			column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
			this.Insert( index, column, groupBy );
			return column;
		}

		/// <summary>Puts the column at an index of the sort order.</summary>
		internal void Insert( int index, UltraGridColumn column, bool groupBy )
		{
			this.items.Remove( column );
			this.items.Insert( Math.Max( 0, Math.Min( index, this.items.Count ) ), column );
			column.IsGroupByColumn = groupBy;
			if ( column.SortIndicator != SortIndicator.Descending )
				column.SortIndicator = SortIndicator.Ascending;
			this.OnSortChanged();
		}

		/// <summary>The grid showing the band.</summary>
		private UltraGridBase Grid { get { return this.band != null && this.band.Layout != null ? this.band.Layout.Grid : null; } }

		/// <summary>Re-sorts the band's rows and raises AfterSortChange.</summary>
		private void OnSortChanged()
		{
			UltraGridBase grid = this.Grid;
			if ( grid == null )
				return;
			RowsCollection rows = grid.Rows;
			if ( rows != null && rows.Band == this.band )
				rows.SortBy( this.items );
			grid.FireEvent( GridEventIds.AfterSortChange, new BandEventArgs( this.band ) );
		}

		/// <summary>Stops sorting by the column.</summary>
		public void Remove( UltraGridColumn column )
		{
			if ( this.items.Remove( column ) )
			{
				column.SortIndicator = SortIndicator.None;
				column.IsGroupByColumn = false;
				this.OnSortChanged();
			}
		}

		/// <summary>Stops sorting by any column.</summary>
		public void Clear()
		{
			foreach ( UltraGridColumn column in this.items )
			{
				column.SortIndicator = SortIndicator.None;
				column.IsGroupByColumn = false;
			}
			bool hadColumns = this.items.Count > 0;
			this.items.Clear();
			if ( hadColumns )
				this.OnSortChanged();
		}

		/// <summary>The index of a column in the sort order, -1 when it is not sorted.</summary>
		internal int GetColumnIndex( UltraGridColumn column )
		{
			return this.items.IndexOf( column );
		}

		/// <summary>The index of the last group-by column, -1 when none.</summary>
		internal int LastGroupByColIndex
		{
			get { return this.items.FindLastIndex( c => c.IsGroupByColumn ); }
		}

		/// <summary>The number of group-by columns.</summary>
		internal int GroupBySortColumnsCount
		{
			get { return this.LastGroupByColIndex + 1; }
		}

		/// <summary>Enumerates the sorted columns.</summary>
		public IEnumerator<UltraGridColumn> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
