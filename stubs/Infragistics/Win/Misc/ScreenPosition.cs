// Stand-in for the missing rest of the control library: where on the screen a desktop alert window is shown.
namespace Infragistics.Win.Misc
{
	/// <summary>Where on the screen a desktop alert window is shown.</summary>
	public enum ScreenPosition
	{
		/// <summary>Default (bottom right).</summary>
		Default,
		/// <summary>Bottom right.</summary>
		BottomRight,
		/// <summary>Bottom left.</summary>
		BottomLeft,
		/// <summary>Top right.</summary>
		TopRight,
		/// <summary>Top left.</summary>
		TopLeft,
		/// <summary>At the given screen location.</summary>
		Manual,
	}
}
