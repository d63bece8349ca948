// Stand-in for the missing rest of the control library: grid enumeration TipStyle (whether tool tips show).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether tool tips show</summary>
	public enum TipStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Show.</summary>
		Show,
		/// <summary>Hide.</summary>
		Hide,
	}
}
