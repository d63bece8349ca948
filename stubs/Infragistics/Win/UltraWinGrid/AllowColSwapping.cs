// Stand-in for the missing rest of the control library: grid enumeration AllowColSwapping (whether the user swaps columns).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether the user swaps columns</summary>
	public enum AllowColSwapping
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>NotAllowed.</summary>
		NotAllowed,
		/// <summary>WithinBand.</summary>
		WithinBand,
		/// <summary>WithinGroup.</summary>
		WithinGroup,
	}
}
