// Stand-in for the missing rest of the control library: grid enumeration FixedRowIndicator (how fixed rows are shown).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how fixed rows are shown</summary>
	public enum FixedRowIndicator
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Button.</summary>
		Button,
	}
}
