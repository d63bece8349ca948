// Stand-in for the missing rest of the control library: how the month and week views write an appointment's time.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the month and week views write an appointment's time.</summary>
	public enum TimeDisplayStyleEnum
	{
		/// <summary>The time as text at the start of the appointment's bar.</summary>
		StartAtTopOfCell,
		/// <summary>The time as text, minutes after midnight included.</summary>
		MinutesAfterMidnight,
	}
}
