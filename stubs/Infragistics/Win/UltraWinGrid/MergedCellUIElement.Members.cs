// Stand-in for the missing rest of the control library: members of MergedCellUIElement that its callers use (generated scaffold, defaults only).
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
	/// Members of MergedCellUIElement that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class MergedCellUIElement
	{
		/// <summary>Initialize.</summary>
		internal void Initialize( object a0 = null, object a1 = null, object a2 = null )
		{
			
		}

		/// <summary>MergedCell (kept as set).</summary>
		internal MergedCell MergedCell { get; set; }

		/// <summary>RowElements (kept as set).</summary>
		internal BandsSerializer RowElements { get; set; }
	}
}
