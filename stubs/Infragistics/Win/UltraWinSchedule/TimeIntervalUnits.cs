// Stand-in for the missing rest of the control library: the TimeIntervalUnits enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TimeIntervalUnits.</summary>
	public enum TimeIntervalUnits
	{
		/// <summary>Minutes.</summary>
		Minutes,
		/// <summary>Hours.</summary>
		Hours,
	}
}
