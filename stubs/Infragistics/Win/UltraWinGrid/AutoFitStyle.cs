// Stand-in for the missing rest of the control library: grid enumeration AutoFitStyle (how columns fill the grid width).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how columns fill the grid width</summary>
	public enum AutoFitStyle
	{
		/// <summary>None.</summary>
		None,
		/// <summary>ResizeAllColumns.</summary>
		ResizeAllColumns,
		/// <summary>ExtendLastColumn.</summary>
		ExtendLastColumn,
	}
}
