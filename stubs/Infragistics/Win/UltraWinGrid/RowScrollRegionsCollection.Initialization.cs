// Stand-in for the missing rest of the control library: members of RowScrollRegionsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of RowScrollRegionsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowScrollRegionsCollection
	{
		/// <summary>DirtyAllVisibleRows.</summary>
		internal void DirtyAllVisibleRows( object a0 = null )
		{
			
		}

		/// <summary>InitializeFrom.</summary>
		internal void InitializeFrom( object a0 = null, object a1 = null )
		{
			
		}
	}
}
