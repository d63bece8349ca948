// Stand-in for the missing rest of the control library: members of ColScrollRegionsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of ColScrollRegionsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class ColScrollRegionsCollection
	{
		/// <summary>Clear.</summary>
		internal void Clear(  )
		{
			
		}

		/// <summary>DefaultActiveRegion (kept as set).</summary>
		internal ColScrollRegion DefaultActiveRegion { get; set; }

		/// <summary>DirtyMetrics.</summary>
		internal void DirtyMetrics(  )
		{
			
		}

		/// <summary>GetNextVisibleRegion.</summary>
		internal RowScrollRegion GetNextVisibleRegion( object a0 = null, object a1 = null )
		{
			return default( RowScrollRegion );
		}

		/// <summary>GetPreviousVisibleRegion.</summary>
		internal RowScrollRegion GetPreviousVisibleRegion( object a0 = null, object a1 = null )
		{
			return default( RowScrollRegion );
		}

		/// <summary>GetRegionFromOrigin.</summary>
		internal ColScrollRegion GetRegionFromOrigin( object a0 = null )
		{
			return default( ColScrollRegion );
		}

		/// <summary>InitLayout.</summary>
		internal void InitLayout( object a0 = null )
		{
			
		}

		/// <summary>InitializingMetrics (kept as set).</summary>
		internal bool InitializingMetrics { get; set; }

	}
}
