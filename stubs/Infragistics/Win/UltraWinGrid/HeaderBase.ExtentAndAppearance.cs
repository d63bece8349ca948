// Stand-in for the missing rest of the control library: members of HeaderBase that its callers use (generated scaffold, defaults only).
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
	/// Members of HeaderBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class HeaderBase
	{
		/// <summary>GetBandHeaderHeight.</summary>
		internal int GetBandHeaderHeight(  )
		{
			return default( int );
		}

		/// <summary>GetExtent.</summary>
		internal int GetExtent( object a0 = null )
		{
			return default( int );
		}

		/// <summary>ResolveAppearance.</summary>
		internal void ResolveAppearance( ref AppearanceData appData, AppearancePropFlags flags )
		{
			ResolveAppearanceContext context = new ResolveAppearanceContext( this.GetType(), flags );
			if ( null != this.Band )
				this.Band.ResolveAppearance( ref appData, ref context );
		}

		/// <summary>SetSelectedFlag.</summary>
		internal void SetSelectedFlag( object a0 = null )
		{
			
		}
	}
}
