// Stand-in for the missing rest of the control library: grid enumeration GroupByRowInitialExpansionState (whether group-by rows start expanded).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether group-by rows start expanded</summary>
	public enum GroupByRowInitialExpansionState
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Expanded.</summary>
		Expanded,
		/// <summary>Collapsed.</summary>
		Collapsed,
	}
}
