// Stand-in for the missing rest of the control library: members of ColScrollRegion that its callers use (generated scaffold, defaults only).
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
	/// Members of ColScrollRegion that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class ColScrollRegion
	{
		/// <summary>Bindings (kept as set).</summary>
		internal object Bindings { get; set; }

		/// <summary>Count (kept as set).</summary>
		internal int Count { get; set; }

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

		/// <summary>GetNearestSameBandHeader.</summary>
		internal VisibleHeader GetNearestSameBandHeader( object a0 = null, object a1 = null )
		{
			return default( VisibleHeader );
		}

		/// <summary>GetPivotItem.</summary>
		internal GridItemBase GetPivotItem(  )
		{
			return default( GridItemBase );
		}

		/// <summary>SetDestroyVisibleHeaders.</summary>
		internal void SetDestroyVisibleHeaders(  )
		{
			
		}

		/// <summary>WillScrollbarBeShown.</summary>
		internal bool WillScrollbarBeShown(  )
		{
			return default( bool );
		}
	}
}
