// Stand-in for the missing rest of the control library: what a date button of a calendar combo picks.
namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>What a date button of a calendar combo picks.</summary>
	public enum DateButtonType
	{
		/// <summary>Today.</summary>
		Today,
		/// <summary>No date.</summary>
		None,
	}
}
