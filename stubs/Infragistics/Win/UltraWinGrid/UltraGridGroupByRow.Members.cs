// Stand-in for the missing rest of the control library: members of UltraGridGroupByRow that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridGroupByRow that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridGroupByRow
	{
		/// <summary>Column (kept as set).</summary>
		internal UltraGridColumn Column { get; set; }

		/// <summary>Expanded (kept as set).</summary>
		internal bool Expanded { get; set; }

		/// <summary>FindFirstRegularRow.</summary>
		internal UltraGridRow FindFirstRegularRow(  )
		{
			return default( UltraGridRow );
		}

		/// <summary>Rows (kept as set).</summary>
		internal RowsCollection Rows { get; set; }
	}
}
