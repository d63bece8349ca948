// Stand-in for the missing rest of the control library: whether and where a timeline appointment shows its reminder icon.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether and where a timeline appointment shows its reminder icon.</summary>
	public enum TimelineViewReminderIndicatorVisibility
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
