// Stand-in for the missing rest of the control library: members of RowScrollRegion that its callers use (generated scaffold, defaults only).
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
	/// Members of RowScrollRegion that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowScrollRegion
	{
		/// <summary>DoDragScroll.</summary>
		internal void DoDragScroll( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>DoesDragNeedScroll.</summary>
		internal bool DoesDragNeedScroll( Point mouseLoc, ref int timerInterval )
		{
			// No auto-scrolling while dragging.
			return false;
		}

		/// <summary>GetNearestSameBandRow.</summary>
		internal VisibleRow GetNearestSameBandRow( object a0 = null, object a1 = null )
		{
			return default( VisibleRow );
		}
	}
}
