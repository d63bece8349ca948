// Stand-in for the missing rest of the control library: what a week header shows.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What a week header shows.</summary>
	public enum WeekHeaderDisplayStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>WeekNumber.</summary>
		WeekNumber,
		/// <summary>DateRange.</summary>
		DateRange,
		/// <summary>Custom.</summary>
		Custom
	}
}
