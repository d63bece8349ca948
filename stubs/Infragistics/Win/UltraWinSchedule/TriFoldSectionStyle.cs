// Stand-in for the missing rest of the control library: what a section of a tri-fold page shows.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What a section of a tri-fold page shows.</summary>
	public enum TriFoldSectionStyle
	{
		/// <summary>Nothing.</summary>
		None,
		/// <summary>A day.</summary>
		DayView,
		/// <summary>A week.</summary>
		WeekView,
		/// <summary>A month.</summary>
		MonthView,
		/// <summary>A year.</summary>
		YearView
	}
}
