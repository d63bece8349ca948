// Stand-in for the missing rest of the control library: where a timeline interval shows its date navigation buttons.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Where a timeline interval shows its date navigation buttons.</summary>
	public enum DateTimeIntervalDateNavigationButtonVisibility
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Hide.</summary>
		Hide,
		/// <summary>ShowOnFirstAndLastHeader.</summary>
		ShowOnFirstAndLastHeader,
		/// <summary>ShowOnAllHeaders.</summary>
		ShowOnAllHeaders,
	}
}
