// Stand-in for the missing rest of the control library: grid enumeration ClipRowBehavior (how partly visible rows are clipped when printed).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how partly visible rows are clipped when printed</summary>
	public enum ClipRowBehavior
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>CellBased.</summary>
		CellBased,
		/// <summary>PixelBased.</summary>
		PixelBased,
	}
}
