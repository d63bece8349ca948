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
		/// <summary>AddTemplateAddRowToDataList.</summary>
		internal void AddTemplateAddRowToDataList( object a0 = null )
		{
			
		}

		/// <summary>CurrentAddRow (kept as set).</summary>
		internal object CurrentAddRow { get; set; }

		/// <summary>CurrentAddRowModifiedByUser (kept as set).</summary>
		internal bool CurrentAddRowModifiedByUser { get; set; }

		/// <summary>FirstVisibleCard (kept as set).</summary>
		internal object FirstVisibleCard { get; set; }

		/// <summary>FirstVisibleCardRow (kept as set).</summary>
		internal object FirstVisibleCardRow { get; set; }

		/// <summary>GetFirstLastActivatableRow.</summary>
		internal UltraGridRow GetFirstLastActivatableRow( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetFirstVisibleRow.</summary>
		internal UltraGridRow GetFirstVisibleRow(  )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetRelatedVisibleCard.</summary>
		internal UltraGridRow GetRelatedVisibleCard( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetRowAtScrollIndex.</summary>
		internal UltraGridRow GetRowAtScrollIndex( object a0 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetRowAtVisibleIndexOffset.</summary>
		internal UltraGridRow GetRowAtVisibleIndexOffset( object a0 = null, object a1 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetRowFromPrintRow.</summary>
		internal UltraGridRow GetRowFromPrintRow( object a0 = null, object a1 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetScrollIndex.</summary>
		internal int GetScrollIndex( object a0 = null )
		{
			return default( int );
		}

		/// <summary>InternalTraverseRowsHelper.</summary>
		internal bool InternalTraverseRowsHelper( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>IsGroupByRows (kept as set).</summary>
		internal bool IsGroupByRows { get; set; }

		/// <summary>MaintainScrollPositionHelper.</summary>
		internal void MaintainScrollPositionHelper(  )
		{
			
		}

		/// <summary>ScrollCount (kept as set).</summary>
		internal int ScrollCount { get; set; }

		/// <summary>TemplateAddRow (kept as set).</summary>
		internal UltraGridRow TemplateAddRow { get; set; }

		/// <summary>TemplateRowLocationDefault (kept as set).</summary>
		internal TemplateAddRowLocation TemplateRowLocationDefault { get; set; }

		/// <summary>TemplateRowLocationResolved (kept as set).</summary>
		internal TemplateAddRowLocation TemplateRowLocationResolved { get; set; }

		/// <summary>VisibleRowCount (kept as set).</summary>
		internal int VisibleRowCount { get; set; }
	}
}
