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
		/// <summary>Clear.</summary>
		internal void Clear(  )
		{
			
		}

		/// <summary>DefaultActiveRegion (kept as set).</summary>
		internal RowScrollRegion DefaultActiveRegion { get; set; }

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

		/// <summary>InitLayout.</summary>
		internal void InitLayout( object a0 = null )
		{
			
		}

	}
}
