// Stand-in for the missing rest of the control library: members of ChildBandsCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of ChildBandsCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class ChildBandsCollection
	{
		/// <summary>Exists.</summary>
		internal bool Exists( UltraGridBand band )
		{
			return this[band] != null;
		}

		/// <summary>The child band of a band, null when none.</summary>
		public UltraGridChildBand this[UltraGridBand band]
		{
			get
			{
				foreach ( UltraGridChildBand child in this.items )
					if ( child.Band == band )
						return child;
				return null;
			}
		}

		/// <summary>The child band of the band with a key, null when none.</summary>
		public UltraGridChildBand this[string key]
		{
			get
			{
				foreach ( UltraGridChildBand child in this.items )
					if ( child.Band != null && child.Band.Key == key )
						return child;
				return null;
			}
		}
	}
}
