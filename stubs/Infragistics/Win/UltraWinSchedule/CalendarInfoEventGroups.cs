// Stand-in for the missing rest of the control library: groups of the calendar info's events.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Groups of the calendar info's events.</summary>
	public enum CalendarInfoEventGroups
	{
		/// <summary>All events.</summary>
		AllEvents,
		/// <summary>The Before events.</summary>
		BeforeEvents,
		/// <summary>The After events.</summary>
		AfterEvents,
	}
}
