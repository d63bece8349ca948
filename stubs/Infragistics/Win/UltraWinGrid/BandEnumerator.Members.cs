// Stand-in for the missing rest of the control library: members of BandEnumerator that its callers use (generated scaffold, defaults only).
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
	/// Members of BandEnumerator that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class BandEnumerator : IEnumerator<UltraGridBand>
	{
		private readonly IList<UltraGridBand> bands;
		private int index = -1;

		/// <summary>Creates the enumerator over the bands.</summary>
		internal BandEnumerator( IList<UltraGridBand> bands )
		{
			this.bands = bands ?? new List<UltraGridBand>();
		}

		/// <summary>The current band.</summary>
		public UltraGridBand Current { get { return this.index >= 0 && this.index < this.bands.Count ? this.bands[this.index] : null; } }

		object IEnumerator.Current { get { return this.Current; } }

		/// <summary>Moves to the next band.</summary>
		public bool MoveNext()
		{
			if ( this.index < this.bands.Count )
				this.index++;
			return this.index < this.bands.Count;
		}

		/// <summary>Goes back to before the first band.</summary>
		public void Reset()
		{
			this.index = -1;
		}

		/// <summary>Nothing to release.</summary>
		public void Dispose() { }
	}
}
