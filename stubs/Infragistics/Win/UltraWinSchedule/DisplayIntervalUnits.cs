// Stand-in for the missing rest of the control library: units of a reminder's interval.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Units of a reminder's interval.</summary>
	public enum DisplayIntervalUnits
	{
		/// <summary>Minutes.</summary>
		Minutes = 0,
		/// <summary>Hours.</summary>
		Hours = 1,
		/// <summary>Days.</summary>
		Days = 2,
		/// <summary>Weeks.</summary>
		Weeks = 3,
		/// <summary>Months.</summary>
		Months = 4,
	}
}
