// Stand-in for the missing rest of the control library: grid enumeration ScrollStyle (how the grid scrolls while the thumb is dragged).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how the grid scrolls while the thumb is dragged</summary>
	public enum ScrollStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Immediate.</summary>
		Immediate,
		/// <summary>Deferred.</summary>
		Deferred,
	}
}
