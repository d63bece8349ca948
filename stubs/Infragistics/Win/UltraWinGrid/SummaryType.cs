// Stand-in for the missing rest of the control library: grid enumeration SummaryType (what a summary computes).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>what a summary computes</summary>
	public enum SummaryType
	{
		/// <summary>Average.</summary>
		Average,
		/// <summary>Count.</summary>
		Count,
		/// <summary>Maximum.</summary>
		Maximum,
		/// <summary>Minimum.</summary>
		Minimum,
		/// <summary>Sum.</summary>
		Sum,
		/// <summary>Custom.</summary>
		Custom,
		/// <summary>Formula.</summary>
		Formula,
	}
}
