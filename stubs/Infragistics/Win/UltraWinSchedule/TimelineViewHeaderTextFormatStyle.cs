// Stand-in for the missing rest of the control library: the style of the default header text format of a timeline interval.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The style of the default header text format of a timeline interval.</summary>
	public enum TimelineViewHeaderTextFormatStyle
	{
		/// <summary>Default.</summary>
		Default,
	}
}
