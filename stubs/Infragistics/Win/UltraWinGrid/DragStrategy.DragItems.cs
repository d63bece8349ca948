// Stand-in for the missing rest of the control library: members of DragStrategy that its callers use (generated scaffold, defaults only).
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
	/// Members of DragStrategy that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class DragStrategy
	{
		/// <summary>csr (kept as set).</summary>
		internal object csr { get; set; }

		/// <summary>dragItems (kept as set).</summary>
		internal System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.HeaderBase> dragItems { get; set; }

		/// <summary>sameCSR (kept as set).</summary>
		internal bool sameCSR { get; set; }
	}
}
