// Stand-in for the missing rest of the control library: how the day view groups its columns by owner.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the day view groups its columns by owner; the ungrouped style goes by several names.</summary>
	public enum DayViewGroupingStyle
	{
		/// <summary>No grouping: one column per date, showing every owner's appointments.</summary>
		None = 0,
		/// <summary>Same as None.</summary>
		NoGrouping = 0,
		/// <summary>Same as None (grouping by the calendar only).</summary>
		Calendar = 0,
		/// <summary>Same as None.</summary>
		ByCalendar = 0,
		/// <summary>A group per owner, a column per date within it.</summary>
		DateWithinOwner = 1,
		/// <summary>A group per date, a column per owner within it.</summary>
		OwnerWithinDate = 2,
		/// <summary>A column per owner within each time slot.</summary>
		OwnerWithinTimeSlot = 3,
		Single = 0,
		Overlap = 0,
		ByDay = 1,
		Date = 1,
	}
}
