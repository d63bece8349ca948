// Stand-in for the missing rest of the control library: the border styles of a tool tip.
namespace Infragistics.Win
{
	/// <summary>The border styles of a tool tip.</summary>
	public enum ToolTipBorderStyle
	{
		/// <summary>No border.</summary>
		None,
		/// <summary>A single line.</summary>
		Solid,
		/// <summary>A sunken 3D border.</summary>
		Sunken,
	}
}
