// Stand-in for the missing rest of the control library: where tabs are placed.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Where the tabs are placed, and from which end they start.</summary>
	public enum TabOrientation
	{
		/// <summary>Default (top).</summary>
		Default,
		/// <summary>At the top, from the left.</summary>
		TopLeft,
		/// <summary>At the top, from the right.</summary>
		TopRight,
		/// <summary>At the bottom, from the left.</summary>
		BottomLeft,
		/// <summary>At the bottom, from the right.</summary>
		BottomRight,
		/// <summary>At the left, from the top.</summary>
		LeftTop,
		/// <summary>At the left, from the bottom.</summary>
		LeftBottom,
		/// <summary>At the right, from the top.</summary>
		RightTop,
		/// <summary>At the right, from the bottom.</summary>
		RightBottom,
	}
}
