// Stand-in for the missing rest of the control library: the kinds of activity.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The kinds of activity.</summary>
	public enum ActivityTypeEnum
	{
		/// <summary>An appointment.</summary>
		Appointment = 0,
		/// <summary>A holiday.</summary>
		Holiday = 1,
		/// <summary>A note.</summary>
		Note = 2,
	}
}
