// Stand-in for the missing rest of the control library: members of CustomRowFiltersDialog that its callers use (generated scaffold, defaults only).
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
	/// Members of CustomRowFiltersDialog that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class CustomRowFiltersDialog
	{
		/// <summary>InitializeDialog.</summary>
		internal void InitializeDialog( object a0 = null, object a1 = null, object a2 = null )
		{
			
		}

		/// <summary>InternalShowDialog.</summary>
		internal System.Windows.Forms.DialogResult InternalShowDialog(  )
		{
			return default( System.Windows.Forms.DialogResult );
		}
	}
}
