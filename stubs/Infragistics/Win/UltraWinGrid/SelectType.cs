// Stand-in for the missing rest of the control library: grid enumeration SelectType (how many items the user selects).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how many items the user selects</summary>
	public enum SelectType
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Single.</summary>
		Single,
		/// <summary>Extended.</summary>
		Extended,
		/// <summary>SingleAutoDrag.</summary>
		SingleAutoDrag,
		/// <summary>ExtendedAutoDrag.</summary>
		ExtendedAutoDrag,
	}
}
