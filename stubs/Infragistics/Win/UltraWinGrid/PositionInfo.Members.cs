// Stand-in for the missing rest of the control library: members of PositionInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of PositionInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class PositionInfo
	{
		/// <summary>Group (kept as set).</summary>
		internal UltraGridGroup Group { get; set; }

		/// <summary>Level (kept as set).</summary>
		internal int Level { get; set; }

		/// <summary>VisiblePos (kept as set).</summary>
		internal object VisiblePos { get; set; }
	}
}
