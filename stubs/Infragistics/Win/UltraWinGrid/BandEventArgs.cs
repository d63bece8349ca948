// Stand-in for the missing rest of the control library: the data of a grid event about a band.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The data of a grid event about a band.</summary>
	public class BandEventArgs : EventArgs
	{
		private readonly UltraGridBand band;

		/// <summary>Creates the event data.</summary>
		public BandEventArgs( UltraGridBand band )
		{
			this.band = band;
		}

		/// <summary>The band.</summary>
		public UltraGridBand Band { get { return this.band; } }
	}
}
