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
		/// <summary>AdjustBandOrigin.</summary>
		internal void AdjustBandOrigin( UltraGridBand band, UltraGridBand priorBand, ref int origin )
		{
			// Bands start at the left edge; a child band is indented by the row-selector width of its parent band.
			if ( band != null && band.ParentBand != null )
				origin = Math.Max( origin, band.ParentBand.origin + 20 );
		}

		/// <summary>AdjustDescendantBandOrigins.</summary>
		internal void AdjustDescendantBandOrigins( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>BandHasFixedHeaders.</summary>
		internal bool BandHasFixedHeaders( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>CalcGroupByConnectorsExtent.</summary>
		internal int CalcGroupByConnectorsExtent( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetFixedHeaderBands.</summary>
		internal void GetFixedHeaderBands<T2>( object a0, object a1, ref T2 a2 )
		{
			
		}

		/// <summary>GetFixedHeaderHeight.</summary>
		internal int GetFixedHeaderHeight(  )
		{
			return default( int );
		}

		/// <summary>GetLastDescendantRow.</summary>
		internal UltraGridRow GetLastDescendantRow( object a0 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>HasFixedHeaders (kept as set).</summary>
		internal bool HasFixedHeaders { get; set; }

		/// <summary>HasMultiRowTiers (kept as set).</summary>
		internal bool HasMultiRowTiers { get; set; }

		/// <summary>IsMultiBandDisplay (kept as set).</summary>
		internal bool IsMultiBandDisplay { get; set; }

		/// <summary>IsOutlookGroupBy (kept as set).</summary>
		internal bool IsOutlookGroupBy { get; set; }

		/// <summary>LastRow (kept as set).</summary>
		internal UltraGridRow LastRow { get; set; }
	}
}
