// Stand-in for the missing rest of the control library: a week of the calendar info.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A week of the calendar info, by its number in the year.</summary>
	public class Week : SubObjectBase
	{
		private Year year;
		private int weekNumber;

		internal Week( Year year, int weekNumber )
		{
			this.year = year;
			this.weekNumber = weekNumber;
		}

		/// <summary>The year.</summary>
		public Year Year
		{
			get { return this.year; }
		}

		/// <summary>The week number.</summary>
		public int WeekNumber
		{
			get { return this.weekNumber; }
		}

		/// <summary>The month of the week's first day.</summary>
		public Month Month
		{
			get
			{
				UltraCalendarInfo info = this.year.CalendarInfo;
				return info != null ? info.GetMonth( this.FirstDate ) : null;
			}
		}

		/// <summary>The first day of the week.</summary>
		public DateTime FirstDate
		{
			get
			{
				UltraCalendarInfo info = this.year.CalendarInfo;
				System.DayOfWeek first = info != null ? info.FirstDayOfWeekResolvedSystem : System.DayOfWeek.Sunday;
				DateTime jan1 = new DateTime( this.year.YearNumber, 1, 1 );
				DateTime start = jan1.AddDays( -( ( 7 + (int)jan1.DayOfWeek - (int)first ) % 7 ) );
				return start.AddDays( 7 * ( this.weekNumber - 1 ) );
			}
		}

		/// <summary>Returns the week number.</summary>
		public override string ToString()
		{
			return this.weekNumber.ToString();
		}
	}
}
