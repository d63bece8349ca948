// Stand-in for the missing rest of the control library: members of VisibleRowsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of VisibleRowsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class VisibleRowsCollection : List<VisibleRow>
	{
		/// <summary>Count (kept as set).</summary>
		internal VisibleRowsCollection() { }

		/// <summary>HasAssociatedVisibleRow.</summary>
		internal bool HasAssociatedVisibleRow( object a0 = null )
		{
			return default( bool );
		}
	}
}
