// Stand-in for the missing rest of the control library: grid enumeration ViewStyleBand (how bands are laid out).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how bands are laid out</summary>
	public enum ViewStyleBand
	{
		/// <summary>Vertical.</summary>
		Vertical,
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>OutlookGroupBy.</summary>
		OutlookGroupBy,
	}
}
