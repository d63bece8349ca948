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

		/// <summary>How fixed rows are shown (kept as set).</summary>
		public FixedRowIndicator FixedRowIndicator { get; set; }

		/// <summary>The appearance of the connectors between group-by rows (kept as set).</summary>
		public AppearanceBase GroupByRowConnectorAppearance { get; set; }

		/// <summary>When group-by rows show expansion buttons (kept as set).</summary>
		public GroupByRowExpansionStyle GroupByRowExpansionStyle { get; set; }

		/// <summary>The appearance of summary values in group-by rows (kept as set).</summary>
		public AppearanceBase GroupBySummaryValueAppearance { get; set; }
	}
}
