// Stand-in for the missing rest of the control library: whether and where a timeline appointment shows its colour bar.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Whether and where a timeline appointment shows its colour bar.</summary>
	public enum TimelineViewBarColorIndicatorVisibility
	{
		/// <summary>Hidden.</summary>
		Hidden,
		/// <summary>ShowOnTop.</summary>
		ShowOnTop,
	}
}
