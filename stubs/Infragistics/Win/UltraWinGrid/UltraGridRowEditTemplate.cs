// Stand-in for the missing rest of the control library: a form-like panel that edits one row of a band.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A panel that edits one row of a band; it is tied to its band until released.</summary>
	public partial class UltraGridRowEditTemplate : UserControl
	{
		private UltraGridBand band;

		/// <summary>The band the template edits rows of.</summary>
		public UltraGridBand Band { get { return this.band; } }

		/// <summary>Ties the template to a band (null: releases it).</summary>
		internal void Initialize( UltraGridBand band )
		{
			this.band = band;
		}
	}
}
