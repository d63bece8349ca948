// Stand-in for the missing rest of the control library: grid enumeration ShowExpansionIndicator (when rows show expansion indicators).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>when rows show expansion indicators</summary>
	public enum ShowExpansionIndicator
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Always.</summary>
		Always,
		/// <summary>Never.</summary>
		Never,
		/// <summary>CheckOnExpand.</summary>
		CheckOnExpand,
		/// <summary>CheckOnDisplay.</summary>
		CheckOnDisplay,
	}
}
