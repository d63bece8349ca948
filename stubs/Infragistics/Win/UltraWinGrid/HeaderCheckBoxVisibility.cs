// Stand-in for the missing rest of the control library: grid enumeration HeaderCheckBoxVisibility (when a header check box shows).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>when a header check box shows</summary>
	public enum HeaderCheckBoxVisibility
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Never.</summary>
		Never,
		/// <summary>Always.</summary>
		Always,
		/// <summary>WhenUsingCheckEditor.</summary>
		WhenUsingCheckEditor,
	}
}
