// Stand-in for the missing rest of the control library: members of UltraGridBand that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridBand that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridBand
	{
		/// <summary>OrderedColsClone (kept as set).</summary>
		internal System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.HeaderBase> OrderedColsClone { get; set; }

		/// <summary>SetOrderedCols.</summary>
		internal void SetOrderedCols( object a0, object a1 )
		{
			
		}
	}
}
