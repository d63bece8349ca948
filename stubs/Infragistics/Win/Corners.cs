// Stand-in for the missing rest of the control library: corners of a rectangle.
namespace Infragistics.Win
{
	/// <summary>Corners of a rectangle.</summary>
	[System.Flags]
	public enum Corners
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Upper left.</summary>
		UpperLeft = 1,
		/// <summary>Upper right.</summary>
		UpperRight = 2,
		/// <summary>Lower left.</summary>
		LowerLeft = 4,
		/// <summary>Lower right.</summary>
		LowerRight = 8,
		/// <summary>Top right.</summary>
		TopRight = UpperRight,
		/// <summary>Bottom left.</summary>
		BottomLeft = LowerLeft,
		/// <summary>Bottom right.</summary>
		BottomRight = LowerRight,
		/// <summary>All corners.</summary>
		All = 15,
	}
}
