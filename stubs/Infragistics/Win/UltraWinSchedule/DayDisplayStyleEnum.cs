// Stand-in for the missing rest of the control library: how a day's date is written in its header.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How a day's date is written in its header.</summary>
	public enum DayDisplayStyleEnum
	{
		/// <summary>Auto.</summary>
		Auto,
		/// <summary>Full.</summary>
		Full,
		/// <summary>FullDate.</summary>
		FullDate,
		/// <summary>Medium.</summary>
		Medium,
		/// <summary>Short.</summary>
		Short,
		/// <summary>Small.</summary>
		Small,
		/// <summary>DayNumberOnly.</summary>
		DayNumberOnly,
		/// <summary>DayOfMonth.</summary>
		DayOfMonth,
		/// <summary>NumberPreceeding.</summary>
		NumberPreceeding,
		/// <summary>NumberSucceeding.</summary>
		NumberSucceeding
	}
}
