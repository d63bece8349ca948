// Stand-in for the missing rest of the control library: the TimeScaleResolution enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TimeScaleResolution.</summary>
	public enum TimeScaleResolution
	{
		/// <summary>Minute.</summary>
		Minute,
		/// <summary>Hour.</summary>
		Hour,
		/// <summary>The current logical day.</summary>
		CurrentLogicalDay,
		/// <summary>Day.</summary>
		Day,
		/// <summary>Week.</summary>
		Week,
		/// <summary>Month.</summary>
		Month,
		/// <summary>Year.</summary>
		Year,
	}
}
