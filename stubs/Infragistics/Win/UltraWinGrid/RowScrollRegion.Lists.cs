// Stand-in for the missing rest of the control library: scrolling a row scroll region to a row or cell.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Scrolling the region to a row or a cell.</summary>
	partial class RowScrollRegion
	{
		/// <summary>The index of the first row shown.</summary>
		public int ScrollPosition
		{
			get { return this.scrollOffset; }
			set { this.scrollOffset = System.Math.Max( 0, value ); }
		}

		/// <summary>Scrolls the region so that the row is shown.</summary>
		public void ScrollRowIntoView( UltraGridRow row )
		{
			if ( row != null && row.Index >= 0 && ( row.Index < this.scrollOffset ) )
				this.scrollOffset = row.Index;
		}

		/// <summary>Scrolls the region so that the cell's row is shown.</summary>
		public void ScrollCellIntoView( UltraGridCell cell, ColScrollRegion colScrollRegion )
		{
			if ( cell != null )
				this.ScrollRowIntoView( cell.Row );
		}
	}
}
