// Stand-in for the missing rest of the control library: members of RowsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of RowsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowsCollection
	{
		/// <summary>ActualRowsCount (kept as set).</summary>
		internal int ActualRowsCount { get; set; }

		/// <summary>ActualRowsCount_NoSync (kept as set).</summary>
		internal int ActualRowsCount_NoSync { get; set; }

		/// <summary>ColumnFilters (kept as set).</summary>
		internal ColumnFiltersCollection ColumnFilters { get; set; }

		/// <summary>DataChanged (kept as set).</summary>
		internal CheckedListSettings.DataChangedHandler DataChanged { get; set; }

		/// <summary>DirtyRows.</summary>
		internal void DirtyRows(  )
		{
			
		}

		/// <summary>FilterRow (kept as set).</summary>
		internal object FilterRow { get; set; }

		/// <summary>GetRowAtVisibleIndex.</summary>
		internal UltraGridRow GetRowAtVisibleIndex( object a0 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetRowWithListIndexHelper.</summary>
		internal UltraGridRow GetRowWithListIndexHelper( object a0 = null, object a1 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>HasColumnFilters (kept as set).</summary>
		internal bool HasColumnFilters { get; set; }

		/// <summary>HasSummaryValues (kept as set).</summary>
		internal bool HasSummaryValues { get; set; }

		/// <summary>IsPotentiallyVisibleOnScreen (kept as set).</summary>
		internal bool IsPotentiallyVisibleOnScreen { get; set; }

		/// <summary>IsRowsDirty (kept as set).</summary>
		internal bool IsRowsDirty { get; set; }

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>MergedCell_CellStateChanged.</summary>
		internal static void MergedCell_CellStateChanged( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>SubObjectDisposed (kept as set).</summary>
		internal event SubObjectDisposedEventHandler SubObjectDisposed;

		/// <summary>SummaryValues (kept as set).</summary>
		internal SummaryValuesCollection SummaryValues { get { if ( this.summaryValuesLazy == null ) this.summaryValuesLazy = new SummaryValuesCollection( this ); return this.summaryValuesLazy; } set { this.summaryValuesLazy = value; } }
		private SummaryValuesCollection summaryValuesLazy;

		/// <summary>The collection at the top of this one's rows: the rows a group-by row's rows were grouped from, else this one.</summary>
		internal RowsCollection TopLevelRowsCollection { get { return this.topLevelRowsCollection ?? this; } set { this.topLevelRowsCollection = value; } }
		private RowsCollection topLevelRowsCollection;

		/// <summary>The rows in the bound list's order, or as set.</summary>
		internal List<UltraGridRow> UnSortedActualRows { get { return this.unSortedActualRows ?? this.listOrder; } set { this.unSortedActualRows = value; } }
		private List<UltraGridRow> unSortedActualRows;
	}
}
