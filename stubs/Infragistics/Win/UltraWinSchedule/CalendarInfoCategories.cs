// Stand-in for the missing rest of the control library: the groups of calendar info settings saved with the component settings.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The groups of calendar info settings that are saved with the component settings (flags).</summary>
	[System.Flags]
	public enum CalendarInfoCategories
	{
		/// <summary>Nothing.</summary>
		none = 0,
		/// <summary>General properties.</summary>
		General = 1,
		/// <summary>The appearances collection.</summary>
		AppearancesCollection = 2,
		/// <summary>Days of the week.</summary>
		DaysOfWeek = 4,
		/// <summary>Days of the month.</summary>
		DaysOfMonth = 8,
		/// <summary>Days of the year.</summary>
		DaysOfYear = 16,
		/// <summary>Months of the year.</summary>
		MonthsOfYear = 32,
		/// <summary>Weeks of the year.</summary>
		WeeksOfYear = 64,
		All = 127,
	}
}
