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
			if ( !this.items.Remove( row ) && row.ParentCollection != this )
				this.ApplySort();
			return row;
		}

		/// <summary>Orders the rows by the band's sorted columns, if it has any (a group-by row's rows: the rows
		/// the group-by rows were made from are sorted and grouped again).</summary>
		internal void ApplySort()
		{
			RowsCollection top = this.TopLevelRowsCollection;
			if ( top != this )
				top.ApplySort();
			else if ( this.band != null && this.band.SortedColumns.Count > 0 )
				this.SortBy( new List<UltraGridColumn>( this.band.SortedColumns ) );
		}

		/// <summary>Removes all rows.</summary>
		internal void InternalClear() { this.items.Clear(); this.listOrder.Clear(); }

		/// <summary>The rows in the order of the bound list.</summary>
		private readonly List<UltraGridRow> listOrder = new List<UltraGridRow>();

		/// <summary>Orders the rows by the cell values of the columns (each ascending or descending by its sort indicator); no columns: the bound list's order.
		/// The root rows of a layout in the OutlookGroupBy view style with group-by columns show as group-by rows instead, a level for each
		/// group-by column, the rows below the last level.</summary>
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
			int groupLevels = this.GetGroupByLevels( columns );
			if ( groupLevels > 0 )
				this.items.AddRange( this.MakeGroupByRows( sorted, columns, 0, groupLevels ) );
			else
			{
				foreach ( UltraGridRow row in sorted )
				{
					row.ParentCollection = this;
					row.ParentRow = this.parentRow;
				}
				this.items.AddRange( sorted );
			}
		}

		/// <summary>The number of group-by columns the rows are grouped by: the leading group-by columns of the sort,
		/// for the root rows of a layout in the OutlookGroupBy view style; else none.</summary>
		private int GetGroupByLevels( IList<UltraGridColumn> columns )
		{
			UltraGridLayout layout = this.band != null ? this.band.Layout : null;
			if ( this.parentRow != null || columns == null || layout == null || layout.ViewStyleBand != ViewStyleBand.OutlookGroupBy )
				return 0;
			int levels = 0;
			while ( levels < columns.Count && columns[levels].IsGroupByColumn )
				levels++;
			return levels;
		}

		/// <summary>The group-by rows made so far (kept for the next grouping, so a group keeps its row and its expanded state
		/// while its rows are made again).</summary>
		private List<UltraGridGroupByRow> groupByRows = new List<UltraGridGroupByRow>();

		/// <summary>Groups the sorted rows by the column of the level: a group-by row of this collection for each value, in order,
		/// holding the rows of its value (grouped again by the next level's column). A group-by row of the same column and value
		/// made before is used again.</summary>
		private List<UltraGridRow> MakeGroupByRows( List<UltraGridRow> rows, IList<UltraGridColumn> columns, int level, int levels )
		{
			UltraGridColumn column = columns[level];
			List<UltraGridGroupByRow> made = new List<UltraGridGroupByRow>();
			Dictionary<UltraGridGroupByRow, List<UltraGridRow>> members = new Dictionary<UltraGridGroupByRow, List<UltraGridRow>>();
			foreach ( UltraGridRow row in rows )
			{
				object value = UltraGridGroupByRow.GetGroupValue( row, column );
				UltraGridGroupByRow group = made.Find( g => object.Equals( g.Value, value ) );
				if ( group == null )
				{
					group = this.groupByRows.Find( g => g.Column == column && object.Equals( g.Value, value ) );
					if ( group != null )
						group.Hidden = false;
					else
					{
						group = new UltraGridGroupByRow( column, value, this, this.parentRow as UltraGridGroupByRow );
						UltraGridOverride bandOverride = this.band.Override;
						GroupByRowInitialExpansionState state = bandOverride.GroupByRowInitialExpansionState != GroupByRowInitialExpansionState.Default
							? bandOverride.GroupByRowInitialExpansionState : this.band.Layout.Override.GroupByRowInitialExpansionState;
						group.Expanded = state == GroupByRowInitialExpansionState.Expanded;
					}
					made.Add( group );
					members[group] = new List<UltraGridRow>();
				}
				members[group].Add( row );
			}
			List<UltraGridRow> result = new List<UltraGridRow>();
			foreach ( UltraGridGroupByRow group in made )
			{
				RowsCollection groupRows = group.Rows;
				groupRows.InternalClear();
				List<UltraGridRow> children = level + 1 < levels ? groupRows.MakeGroupByRows( members[group], columns, level + 1, levels ) : members[group];
				foreach ( UltraGridRow child in children )
				{
					groupRows.InternalAdd( child );
					if ( !child.IsGroupByRow )
					{
						child.ParentCollection = groupRows;
						child.ParentRow = group;
					}
				}
				result.Add( group );
			}
			foreach ( UltraGridGroupByRow group in this.groupByRows )
				if ( !made.Contains( group ) )
					made.Add( group );
			this.groupByRows = made;
			return result;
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
