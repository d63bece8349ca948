// Stand-in for the missing rest of the control library: how the day-of-week headers of a month view are written.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the day-of-week headers of a month view are written.</summary>
	public enum DayOfWeekDisplayStyle
	{
		/// <summary>The first letter.</summary>
		FirstLetter,
		/// <summary>The short name.</summary>
		ShortDescription,
		/// <summary>The full name.</summary>
		Full,
		/// <summary>No headers.</summary>
		None,
	}
}
