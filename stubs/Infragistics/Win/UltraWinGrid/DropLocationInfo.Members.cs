// Stand-in for the missing rest of the control library: members of DropLocationInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of DropLocationInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class DropLocationInfo
	{
		/// <summary>ColumnHeader (kept as set).</summary>
		internal ColumnHeader ColumnHeader { get; set; }

		/// <summary>DropLocation (kept as set).</summary>
		internal DropLocation DropLocation { get; set; }

		/// <summary>GridItem (kept as set).</summary>
		internal GridItemBase GridItem { get; set; }

		/// <summary>GroupByBand (kept as set).</summary>
		internal object GroupByBand { get; set; }

		/// <summary>GroupBySortedColsInsertIndex (kept as set).</summary>
		internal int GroupBySortedColsInsertIndex { get; set; }

		/// <summary>GroupHeader (kept as set).</summary>
		internal GroupHeader GroupHeader { get; set; }

		/// <summary>Header (kept as set).</summary>
		internal HeaderBase Header { get; set; }

		/// <summary>IsDropTargetCardLabel (kept as set).</summary>
		internal bool IsDropTargetCardLabel { get; set; }

		/// <summary>IsDropTargetColumn (kept as set).</summary>
		internal bool IsDropTargetColumn { get; set; }

		/// <summary>IsDropTargetEmptyLevel (kept as set).</summary>
		internal bool IsDropTargetEmptyLevel { get; set; }

		/// <summary>IsDropTargetGroup (kept as set).</summary>
		internal bool IsDropTargetGroup { get; set; }

		/// <summary>Level (kept as set).</summary>
		internal int Level { get; set; }
	}
}
