// Stand-in for the missing rest of the control library: the direction text flows in.
namespace Infragistics.Win
{
	/// <summary>The direction text flows in.</summary>
	public enum TextFlowDirection
	{
		/// <summary>Left to right along the rotated baseline.</summary>
		Horizontal,
		/// <summary>Top to bottom, one character under the other.</summary>
		Vertical,
	}
}
