// Stand-in for the missing rest of the control library: where an element draws its shadow.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Where an element draws its shadow.</summary>
	public enum UIElementShadowPosition
	{
		/// <summary>Along the right edge.</summary>
		RightEdge = 0,
		/// <summary>Along the bottom edge.</summary>
		BottomEdge = 1,
		/// <summary>At the bottom right corner.</summary>
		BottomAndRightEdge = 2,
	}
}
