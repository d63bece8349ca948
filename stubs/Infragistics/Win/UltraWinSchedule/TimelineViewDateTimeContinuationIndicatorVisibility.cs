// Stand-in for the missing rest of the control library: which continuation arrows a timeline appointment shows when it runs past the visible range.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which continuation arrows a timeline appointment shows when it runs past the visible range.</summary>
	[System.Flags]
	public enum TimelineViewDateTimeContinuationIndicatorVisibility
	{
		/// <summary>Hidden.</summary>
		Hidden = 0,
		/// <summary>From.</summary>
		From = 1,
		/// <summary>To.</summary>
		To = 2,
		/// <summary>Both.</summary>
		Both = 3,
	}
}
