// Stand-in for the missing rest of the control library: the time slot appearances of a timeline view (their values are its appearance indexes).

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The time slot appearances of a timeline view (their values are its appearance indexes).</summary>
	public enum DateTimeIntervalElemRole
	{
		/// <summary>NonWorkingHour.</summary>
		NonWorkingHour = 3,
		/// <summary>SelectedDate.</summary>
		SelectedDate = 4,
		/// <summary>WorkingHour.</summary>
		WorkingHour = 5,
	}
}
