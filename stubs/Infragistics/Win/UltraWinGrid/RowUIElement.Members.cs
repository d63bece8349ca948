// Stand-in for the missing rest of the control library: members of RowUIElement that its callers use (generated scaffold, defaults only).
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
	/// Members of RowUIElement that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowUIElement
	{
		/// <summary>Row (kept as set).</summary>
		internal UltraGridRow Row { get; set; }

		/// <summary>hasMergedCells (kept as set).</summary>
		internal bool hasMergedCells { get; set; }
	}
}
