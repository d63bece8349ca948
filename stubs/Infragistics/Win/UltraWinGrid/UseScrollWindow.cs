// Stand-in for the missing rest of the control library: grid enumeration UseScrollWindow (which scrolling uses window scrolling).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>which scrolling uses window scrolling</summary>
	public enum UseScrollWindow
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Both.</summary>
		Both,
		/// <summary>VerticalOnly.</summary>
		VerticalOnly,
		/// <summary>HorizontalOnly.</summary>
		HorizontalOnly,
	}
}
