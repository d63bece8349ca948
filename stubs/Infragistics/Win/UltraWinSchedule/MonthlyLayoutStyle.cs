// Stand-in for the missing rest of the control library: the layouts of a printed month.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The layout of a printed month.</summary>
	public enum MonthlyLayoutStyle
	{
		/// <summary>Five weeks from the first week of the month.</summary>
		FiveWeeks,
		/// <summary>Every week of the month.</summary>
		WholeMonth
	}
}
