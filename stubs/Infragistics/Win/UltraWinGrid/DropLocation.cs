// Stand-in for the missing rest of the control library: grid enumeration DropLocation (where a dragged item is dropped relative to the target).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>where a dragged item is dropped relative to the target</summary>
	public enum DropLocation
	{
		/// <summary>Before.</summary>
		Before,
		/// <summary>After.</summary>
		After,
		/// <summary>Top.</summary>
		Top,
		/// <summary>Bottom.</summary>
		Bottom,
		/// <summary>Left.</summary>
		Left,
		/// <summary>Right.</summary>
		Right,
	}
}
