// Stand-in for the missing rest of the control library: grid enumeration GroupByRowExpansionStyle (when group-by rows show expansion buttons).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>when group-by rows show expansion buttons</summary>
	public enum GroupByRowExpansionStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Disabled.</summary>
		Disabled,
		/// <summary>DoubleClick.</summary>
		DoubleClick,
		/// <summary>ExpansionIndicator.</summary>
		ExpansionIndicator,
		/// <summary>YesButtonsAlwaysVisible.</summary>
		YesButtonsAlwaysVisible,
	}
}
