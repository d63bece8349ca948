// Stand-in for the missing rest of the control library: members of UltraGridOverride that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridOverride that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridOverride
	{
		/// <summary>ApplyResolutionOrderRestrictions.</summary>
		internal void ApplyResolutionOrderRestrictions(  )
		{
			
		}

		/// <summary>InitializeFrom.</summary>
		internal void InitializeFrom( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>Where summaries of group-by rows show (kept as set).</summary>
		public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }

		/// <summary>Whether a tip shows the row while scrolling (kept as set).</summary>
		public TipStyle TipStyleScroll { get; set; }
	}
}
