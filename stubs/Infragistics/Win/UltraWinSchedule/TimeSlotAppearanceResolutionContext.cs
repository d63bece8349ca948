// Stand-in for the missing rest of the control library: which time slot appearance a timeline column resolves.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which time slot appearance a timeline column resolves.</summary>
	public enum TimeSlotAppearanceResolutionContext
	{
		/// <summary>TimeSlot.</summary>
		TimeSlot,
		/// <summary>TimeSlotWorkingHour.</summary>
		TimeSlotWorkingHour,
		/// <summary>TimeSlotNonWorkingHour.</summary>
		TimeSlotNonWorkingHour,
	}
}
