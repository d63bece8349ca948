// Stand-in for the missing rest of the control library: members of RowLayoutColumnInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of RowLayoutColumnInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowLayoutColumnInfo
	{
		/// <summary>CachedHeaderRect (kept as set).</summary>
		internal Rectangle CachedHeaderRect { get; set; }

		/// <summary>CachedItemRectHeader (kept as set).</summary>
		internal Rectangle CachedItemRectHeader { get; set; }

		/// <summary>CellInsets (kept as set).</summary>
		internal VisibleRow CellInsets { get; set; }

		/// <summary>OriginYResolved (kept as set).</summary>
		internal int OriginYResolved { get; set; }
	}
}
