// Stand-in for the missing rest of the control library: members of MergedCellCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of MergedCellCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class MergedCellCollection
	{
		/// <summary>Column (kept as set).</summary>
		internal UltraGridColumn Column { get; set; }

		/// <summary>GetMergedCell.</summary>
		internal MergedCell GetMergedCell( object a0 = null, object a1 = null )
		{
			return default( MergedCell );
		}

		/// <summary>MergedCellCache (kept as set).</summary>
		internal MergedCellCache MergedCellCache { get; set; }

		/// <summary>RemoveMergedCellFor.</summary>
		internal void RemoveMergedCellFor( object a0 = null, object a1 = null )
		{
			
		}
	}
}
