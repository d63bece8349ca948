// Stand-in for the missing rest of the control library: members of GridItemBase that its callers use (generated scaffold, defaults only).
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
	/// Members of GridItemBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class GridItemBase
	{
		/// <summary>GetRow.</summary>
		internal UltraGridRow GetRow(  )
		{
			return default( UltraGridRow );
		}

		/// <summary>SelectChangeType (kept as set).</summary>
		internal SelectChange SelectChangeType { get; set; }

		/// <summary>Selectable (kept as set).</summary>
		internal bool Selectable { get; set; }
	}
}
