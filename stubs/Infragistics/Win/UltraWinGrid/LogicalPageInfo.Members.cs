// Stand-in for the missing rest of the control library: members of LogicalPageInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of LogicalPageInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class LogicalPageInfo
	{
		/// <summary>FirstRow (kept as set).</summary>
		internal UltraGridRow FirstRow { get; set; }

		/// <summary>LogicalPageLayoutInfo (kept as set).</summary>
		internal LogicalPageLayoutInfo LogicalPageLayoutInfo { get; set; }

		/// <summary>ScrollOffset (kept as set).</summary>
		internal int ScrollOffset { get; set; }
	}
}
