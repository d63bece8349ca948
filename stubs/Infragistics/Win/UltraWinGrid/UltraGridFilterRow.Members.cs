// Stand-in for the missing rest of the control library: members of UltraGridFilterRow that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridFilterRow that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridFilterRow
	{
		/// <summary>ApplyFilters.</summary>
		internal void ApplyFilters(  )
		{
			
		}

		/// <summary>ApplyNewFiltersHelper.</summary>
		internal static void ApplyNewFiltersHelper( object a0 = null, object a1 = null, object a2 = null )
		{
			
		}

		/// <summary>GetIdealFilterCellHeight.</summary>
		internal int GetIdealFilterCellHeight( object a0 = null )
		{
			return default( int );
		}

		/// <summary>HasActiveFilters.</summary>
		internal bool HasActiveFilters( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>ParentCollection (kept as set).</summary>
		internal RowsCollection ParentCollection { get; set; }
	}
}
