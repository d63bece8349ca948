// Stand-in for the missing rest of the control library: members of Selected that its callers use (generated scaffold, defaults only).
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
	/// Members of Selected that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class Selected
	{
		/// <summary>ClearAllSelected.</summary>
		internal void ClearAllSelected(  )
		{
			
		}

		/// <summary>HasCells (kept as set).</summary>
		internal bool HasCells { get; set; }

		/// <summary>HasColumns (kept as set).</summary>
		internal bool HasColumns { get; set; }

		/// <summary>HasRows (kept as set).</summary>
		internal bool HasRows { get; set; }

		/// <summary>RemoveItemFromCollectionHelper.</summary>
		internal static void RemoveItemFromCollectionHelper( object a0 = null )
		{
			
		}
	}
}
