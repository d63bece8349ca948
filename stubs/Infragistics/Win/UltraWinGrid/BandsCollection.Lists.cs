// Stand-in for the missing rest of the control library: finding a band by its key.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Finding a band by its key.</summary>
	partial class BandsCollection
	{
		/// <summary>The band with the key (case-insensitive), or null.</summary>
		public UltraGridBand this[string key]
		{
			get
			{
				foreach ( UltraGridBand band in this )
					if ( string.Equals( band.Key, key, System.StringComparison.OrdinalIgnoreCase ) )
						return band;
				return null;
			}
		}
	}
}
