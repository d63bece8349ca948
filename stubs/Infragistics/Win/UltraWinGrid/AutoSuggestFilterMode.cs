// Stand-in for the missing rest of the control library: grid enumeration AutoSuggestFilterMode (how typed text filters suggestions).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how typed text filters suggestions</summary>
	public enum AutoSuggestFilterMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>StartsWith.</summary>
		StartsWith,
		/// <summary>Contains.</summary>
		Contains,
	}
}
