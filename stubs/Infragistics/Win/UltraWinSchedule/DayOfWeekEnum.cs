// Stand-in for the missing rest of the control library: the DayOfWeekEnum enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of DayOfWeekEnum.</summary>
	public enum DayOfWeekEnum
	{
		/// <summary>Sunday.</summary>
		Sunday,
		/// <summary>Monday.</summary>
		Monday,
		/// <summary>Tuesday.</summary>
		Tuesday,
		/// <summary>Wednesday.</summary>
		Wednesday,
		/// <summary>Thursday.</summary>
		Thursday,
		/// <summary>Friday.</summary>
		Friday,
		/// <summary>Saturday.</summary>
		Saturday,
	}
}
