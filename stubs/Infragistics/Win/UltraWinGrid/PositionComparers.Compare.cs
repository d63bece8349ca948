// Stand-in for the missing rest of the control library: the comparisons the grid sorts its columns and groups by.
using System.Collections;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Orders columns by their header's visible position.</summary>
	partial class ColumnVisiblePositionComparer : IComparer
	{
		/// <summary>Compares two columns by their header's visible position.</summary>
		public int Compare( object x, object y )
		{
			return PositionOf( x ).CompareTo( PositionOf( y ) );
		}

		internal static int PositionOf( object item )
		{
			UltraGridColumn column = item as UltraGridColumn;
			HeaderBase header = column != null ? column.Header : item as HeaderBase;
			UltraGridGroup group = item as UltraGridGroup;
			if ( group != null )
				header = group.Header;
			return header != null ? header.VisiblePosition : 0;
		}
	}

	/// <summary>Orders groups by their header's visible position.</summary>
	partial class GroupVisiblePositionComparer : IComparer
	{
		/// <summary>Compares two groups by their header's visible position.</summary>
		public int Compare( object x, object y )
		{
			return ColumnVisiblePositionComparer.PositionOf( x ).CompareTo( ColumnVisiblePositionComparer.PositionOf( y ) );
		}
	}

	/// <summary>Orders columns by their place in the row layout (across or down), then by visible position.</summary>
	partial class LayoutColumnPositionComparer : IComparer
	{
		/// <summary>Compares two columns by their place in the row layout.</summary>
		public int Compare( object x, object y )
		{
			UltraGridColumn cx = x as UltraGridColumn, cy = y as UltraGridColumn;
			bool horizontal = this.ctorArgs == null || this.ctorArgs.Length == 0 || !( this.ctorArgs[0] is bool ) || (bool)this.ctorArgs[0];
			if ( cx != null && cy != null && cx.RowLayoutColumnInfo != null && cy.RowLayoutColumnInfo != null )
			{
				int r = horizontal
					? cx.RowLayoutColumnInfo.OriginXResolved.CompareTo( cy.RowLayoutColumnInfo.OriginXResolved )
					: cx.RowLayoutColumnInfo.OriginYResolved.CompareTo( cy.RowLayoutColumnInfo.OriginYResolved );
				if ( r != 0 )
					return r;
			}
			return ColumnVisiblePositionComparer.PositionOf( x ).CompareTo( ColumnVisiblePositionComparer.PositionOf( y ) );
		}
	}

	/// <summary>Orders groups by their place in the row layout, then by visible position.</summary>
	partial class LayoutGroupPositionComparer : IComparer
	{
		/// <summary>Compares two groups by their visible position.</summary>
		public int Compare( object x, object y )
		{
			return ColumnVisiblePositionComparer.PositionOf( x ).CompareTo( ColumnVisiblePositionComparer.PositionOf( y ) );
		}
	}
}
