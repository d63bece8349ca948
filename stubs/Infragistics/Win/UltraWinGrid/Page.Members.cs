// Stand-in for the missing rest of the control library: members of Page that its callers use (generated scaffold, defaults only).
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
	/// Members of Page that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class Page
	{
		/// <summary>Reset.</summary>
		internal void Reset(  )
		{
			
		}

		/// <summary>x (kept as set).</summary>
		internal int x { get; set; }

		/// <summary>y (kept as set).</summary>
		internal int y { get; set; }
	}
}
