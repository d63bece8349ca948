// Stand-in for the missing rest of the control library: the arguments of the grid's event raised after a column's row filter changed.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The arguments of the event raised after a column's row filter changed.</summary>
	public class AfterRowFilterChangedEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for the column's filter and the rows filtered.</summary>
		public AfterRowFilterChangedEventArgs( ColumnFilter newColumnFilter, RowsCollection rows )
		{
			this.NewColumnFilter = newColumnFilter;
			this.Rows = rows;
		}

		/// <summary>The column filter after the change.</summary>
		public ColumnFilter NewColumnFilter { get; private set; }

		/// <summary>The rows the filter applies to.</summary>
		public RowsCollection Rows { get; private set; }
	}
}
