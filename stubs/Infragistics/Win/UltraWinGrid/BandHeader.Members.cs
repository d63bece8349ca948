// Stand-in for the missing rest of the control library: members of BandHeader that its callers use (generated scaffold, defaults only).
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
	/// Members of BandHeader that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class BandHeader : HeaderBase
	{
		private readonly UltraGridBand band;

		/// <summary>Creates the header of a band.</summary>
		internal BandHeader( UltraGridBand band )
		{
			this.band = band;
		}

		/// <summary>Whether the band header is hidden (it is, until shown).</summary>
		internal override bool Hidden { get { return this.hidden; } set { this.hidden = value; } }
		private bool hidden = true;

		/// <summary>The band the header is of.</summary>
		public override UltraGridBand Band { get { return this.band; } }

		/// <summary>The height of the band header: none when hidden, else one line of the grid's font.</summary>
		internal int GetBandHeaderHeight()
		{
			if ( this.Hidden || this.band == null )
				return 0;
			Font font = this.band.Layout != null && this.band.Layout.Grid != null ? this.band.Layout.Grid.Font : Control.DefaultFont;
			return font.Height + 6;
		}
	}
}
