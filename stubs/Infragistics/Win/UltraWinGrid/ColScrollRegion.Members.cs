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
		/// <summary>AdjustExclusiveWidth.</summary>
		internal void AdjustExclusiveWidth( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>Extent (kept as set).</summary>
		internal int Extent { get; set; }

		/// <summary>GetBandExtent.</summary>
		internal int GetBandExtent( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetBandOrigin.</summary>
		internal int GetBandOrigin( object a0 = null )
		{
			return default( int );
		}

		/// <summary>IsExclusive (kept as set).</summary>
		internal bool IsExclusive { get; set; }

		/// <summary>IsPivotItemFixedHeaderItem.</summary>
		internal bool IsPivotItemFixedHeaderItem(  )
		{
			return default( bool );
		}

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>Origin (kept as set).</summary>
		internal int Origin { get; set; }

		/// <summary>Position (kept as set).</summary>
		internal int Position { get; set; }

		/// <summary>RegenerateVisibleHeaders.</summary>
		internal void RegenerateVisibleHeaders(  )
		{
			
		}

		/// <summary>SafeOrigin (kept as set).</summary>
		internal int SafeOrigin { get; set; }

		/// <summary>Scroll.</summary>
		internal void Scroll( object a0 = null )
		{
			
		}

		/// <summary>ScrollBarInfo (kept as set).</summary>
		internal UltraGridLayout ScrollBarInfo { get; set; }

		/// <summary>SetPivotCell.</summary>
		internal void SetPivotCell( object a0 = null )
		{
			
		}

		/// <summary>SetPivotItem.</summary>
		internal void SetPivotItem( object a0 = null )
		{
			
		}

		/// <summary>UpdateExclusiveWidth.</summary>
		internal void UpdateExclusiveWidth( object a0 = null )
		{
			
		}

		/// <summary>UpdateExclusiveWidthWithCardBand.</summary>
		internal void UpdateExclusiveWidthWithCardBand( object a0 = null )
		{
			
		}

		/// <summary>VisibleHeaders (kept as set).</summary>
		internal VisibleHeadersCollection VisibleHeaders { get; set; }

		/// <summary>fixedToNonFixedAreaBoundaryCrossed (kept as set).</summary>
		internal bool fixedToNonFixedAreaBoundaryCrossed { get; set; }
	}
}
