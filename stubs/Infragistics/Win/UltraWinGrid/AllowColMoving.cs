// Stand-in for the missing rest of the control library: grid enumeration AllowColMoving (whether the user moves columns).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether the user moves columns</summary>
	public enum AllowColMoving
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
