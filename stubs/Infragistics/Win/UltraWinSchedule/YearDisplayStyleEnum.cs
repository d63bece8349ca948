// Stand-in for the missing rest of the control library: when a day header also shows the year.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>When a day header also shows the year.</summary>
	public enum YearDisplayStyleEnum
	{
		/// <summary>Adaptive.</summary>
		Adaptive,
		/// <summary>FirstDayOfMonth.</summary>
		FirstDayOfMonth,
		/// <summary>FirstDayOfYear.</summary>
		FirstDayOfYear
	}
}
