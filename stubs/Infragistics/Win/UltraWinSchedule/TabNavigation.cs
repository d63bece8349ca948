// Stand-in for the missing rest of the control library: how the Tab key moves in a schedule control.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the Tab key moves in a schedule control.</summary>
	public enum TabNavigation
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>NextControl.</summary>
		NextControl,
		/// <summary>NextActivity.</summary>
		NextActivity,
		/// <summary>NextControlOnLastActivity.</summary>
		NextControlOnLastActivity,
	}
}
