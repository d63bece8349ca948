// Stand-in for the missing rest of the control library: grid enumeration SortIndicator (a column's sort direction).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>a column's sort direction</summary>
	public enum SortIndicator
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Ascending.</summary>
		Ascending,
		/// <summary>Descending.</summary>
		Descending,
		/// <summary>Disabled.</summary>
		Disabled,
	}
}
