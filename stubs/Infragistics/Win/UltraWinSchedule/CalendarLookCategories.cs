// Stand-in for the missing rest of the control library: the parts of a calendar look that are saved and loaded.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The parts of a calendar look that are saved and loaded.</summary>
	[System.Flags]
	public enum CalendarLookCategories
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>All of them.</summary>
		All = -1
	}
}
