// Stand-in for the missing rest of the control library: members of UltraGridChildBand that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridChildBand that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridChildBand
	{
		/// <summary>The accessible object of the child band's card labels (kept as set).</summary>
		internal AccessibleObject CardLabelsAccessibilityObject { get; set; }

		/// <summary>Band (kept as set).</summary>
		internal UltraGridBand Band { get; set; }

		/// <summary>Rows (kept as set).</summary>
		internal RowsCollection Rows { get; set; }

		/// <summary>TopLevelRows (kept as set).</summary>
		internal RowsCollection TopLevelRows { get; set; }
	}
}
