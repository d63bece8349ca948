// Stand-in for the missing rest of the control library: the layouts of a printed week.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The layout of a printed week.</summary>
	public enum WeeklyLayoutStyle
	{
		/// <summary>A column a day, with its times.</summary>
		Days,
		/// <summary>A box a day, listing its events.</summary>
		DaysAndEvents,
		/// <summary>A box a day with a coloured border.</summary>
		DaysWithColoredBorders
	}
}
