// Stand-in for the missing rest of the control library: members of ViewStyleBase that its callers use (generated scaffold, defaults only).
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
	/// Members of ViewStyleBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class ViewStyleBase
	{
		/// <summary>SupportsGroupByRows (kept as set).</summary>
		internal bool SupportsGroupByRows { get; set; }
	}
}
