// Stand-in for the missing rest of the control library: the first day of the week of a calendar info.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The first day of the week (Default: the current culture's).</summary>
	public enum FirstDayOfWeek
	{
		/// <summary>Sunday.</summary>
		Sunday = 0,
		/// <summary>Monday.</summary>
		Monday = 1,
		/// <summary>Tuesday.</summary>
		Tuesday = 2,
		/// <summary>Wednesday.</summary>
		Wednesday = 3,
		/// <summary>Thursday.</summary>
		Thursday = 4,
		/// <summary>Friday.</summary>
		Friday = 5,
		/// <summary>Saturday.</summary>
		Saturday = 6,
		/// <summary>The current culture's first day of the week.</summary>
		Default = 7,
	}
}
