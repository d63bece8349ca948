// Stand-in for the missing rest of the control library: which days of a week a week element shows.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which days of a week a week element shows.</summary>
	public enum WeekDisplayMode
	{
		/// <summary>AllVisibleDays.</summary>
		AllVisibleDays,
		/// <summary>FirstHalf.</summary>
		FirstHalf,
		/// <summary>SecondHalf.</summary>
		SecondHalf
	}
}
