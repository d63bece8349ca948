// Stand-in for the missing rest of the control library: members of BandsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of BandsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class BandsCollection
	{
		/// <summary>DirtyBandOrder.</summary>
		internal void DirtyBandOrder(  )
		{
			
		}

		/// <summary>DirtyEditStyle.</summary>
		internal void DirtyEditStyle(  )
		{
			
		}

		/// <summary>InitAppearanceHolders.</summary>
		internal void InitAppearanceHolders(  )
		{
			
		}

		/// <summary>Gives each band the settings of the loaded band (of a saved layout's bands) of its key.</summary>
		internal void InitializeFrom( object a0 = null, object a1 = null )
		{
			BandsCollection source = a0 as BandsCollection;
			if ( source == null )
				return;
			foreach ( UltraGridBand band in source )
				if ( this[band.Key] != null )
					this[band.Key].InitializeFrom( band );
		}
	}
}
