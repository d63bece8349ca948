// Stand-in for the missing rest of the control library: which colors a color list box lists.
namespace Infragistics.Win
{
	/// <summary>Which colors a color list box lists.</summary>
	public enum ColorStyle
	{
		/// <summary>The named web colors.</summary>
		WebColors,
		/// <summary>The system colors.</summary>
		SystemColors,
	}
}
