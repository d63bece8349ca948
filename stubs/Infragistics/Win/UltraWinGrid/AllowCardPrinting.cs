// Stand-in for the missing rest of the control library: grid enumeration AllowCardPrinting (whether card-view bands are printed as cards).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether card-view bands are printed as cards</summary>
	public enum AllowCardPrinting
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Never.</summary>
		Never,
	}
}
