// Stand-in for the missing rest of the control library: members of VisibleRow that its callers use (generated scaffold, defaults only).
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
	/// Members of VisibleRow that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class VisibleRow
	{
		/// <summary>Bottom (kept as set).</summary>
		internal int Bottom { get; set; }
	}
}
