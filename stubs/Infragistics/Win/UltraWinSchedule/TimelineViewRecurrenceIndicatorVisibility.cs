// Stand-in for the missing rest of the control library: whether and where a timeline appointment shows its recurrence icon.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether and where a timeline appointment shows its recurrence icon.</summary>
	public enum TimelineViewRecurrenceIndicatorVisibility
	{
		/// <summary>Hide.</summary>
		Hide = 0,
		/// <summary>Hidden.</summary>
		Hidden = Hide,
		/// <summary>Left.</summary>
		Left = 1,
		/// <summary>Right.</summary>
		Right = 2,
	}
}
