// Stand-in for the missing rest of the control library: grid enumeration SummaryPosition (where a summary is placed).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>where a summary is placed</summary>
	public enum SummaryPosition
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Center.</summary>
		Center,
		/// <summary>UseSummaryPositionColumn.</summary>
		UseSummaryPositionColumn,
	}
}
