// Stand-in for the missing rest of the control library: members of RowScrollRegion that its callers use (generated scaffold, defaults only).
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
	/// Members of RowScrollRegion that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowScrollRegion
	{
		/// <summary>Extent (kept as set).</summary>
		internal int Extent { get; set; }

		/// <summary>FirstRow (kept as set).</summary>
		internal UltraGridRow FirstRow { get; set; }

		/// <summary>Height (kept as set).</summary>
		internal int Height { get; set; }

		/// <summary>IsFirstScrollableRowVisible.</summary>
		internal bool IsFirstScrollableRowVisible(  )
		{
			return default( bool );
		}

		/// <summary>IsLastScrollableRowVisible.</summary>
		internal bool IsLastScrollableRowVisible(  )
		{
			return default( bool );
		}

		/// <summary>KybdScroll.</summary>
		internal void KybdScroll( object a0 = null )
		{
			
		}

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>Origin (kept as set).</summary>
		internal int Origin { get; set; }

		/// <summary>RegenerateVisibleRows.</summary>
		internal void RegenerateVisibleRows(  )
		{
			
		}

		/// <summary>Scroll.</summary>
		internal void Scroll( object a0 = null )
		{
			
		}

		/// <summary>ScrollBarInfo (kept as set).</summary>
		internal UltraGridLayout ScrollBarInfo { get; set; }

		/// <summary>SetDestroyVisibleRows.</summary>
		internal void SetDestroyVisibleRows(  )
		{
			
		}

		/// <summary>SetFirstRow.</summary>
		internal void SetFirstRow( object a0 = null )
		{
			
		}

		/// <summary>SetPivotItem.</summary>
		internal void SetPivotItem( object a0 = null )
		{
			
		}

		/// <summary>VisibleRows (kept as set).</summary>
		internal VisibleRowsCollection VisibleRows { get; set; }

		/// <summary>scrollOffset (kept as set).</summary>
		internal int scrollOffset { get; set; }
	}
}
