// Stand-in for the missing rest of the control library: comparisons of times of day.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Comparisons of times of day.</summary>
	internal static class TimeRange
	{
		/// <summary>Whether the span from start to end lies within the range (times of day).</summary>
		internal static bool IsTimeSpanInRange( TimeSpan start, TimeSpan end, TimeSpan rangeStart, TimeSpan rangeEnd )
		{
			if ( end <= start )
				end = start;
			return start >= rangeStart && end <= rangeEnd;
		}
	}
}
