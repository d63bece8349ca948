// Stand-in for the missing rest of the control library: a week of the calendar info.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A week of the calendar info, by its number in the year.</summary>
	public class Week : SubObjectBase, ISelectableItem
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

		/// <summary>The last day of the week.</summary>
		public DateTime LastDate
		{
			get { return this.FirstDate.AddDays( 6 ); }
		}

		/// <summary>The appointments of the week (occurrences of recurring ones included).</summary>
		public AppointmentsSubsetCollection Appointments
		{
			get
			{
				UltraCalendarInfo info = this.year.CalendarInfo;
				if ( info == null )
					return null;
				return info.GetAppointmentsInRange( this.FirstDate, UltraCalendarInfo.ForceLatestTimeOfDay( this.LastDate ) );
			}
		}

		/// <summary>The week as selected in the alternate selected date ranges (the same week).</summary>
		public ISelectableItem AlternateSelectableItem
		{
			get { return this; }
		}

		#region ISelectableItem (the views select weeks through their selection managers)
		bool ISelectableItem.IsSelectable { get { return true; } }
		bool ISelectableItem.IsSelected { get { return false; } }
		bool ISelectableItem.IsDraggable { get { return false; } }
		bool ISelectableItem.IsTabStop { get { return false; } }
		#endregion ISelectableItem

		/// <summary>Returns the week number.</summary>
		public override string ToString()
		{
			return this.weekNumber.ToString();
		}
	}
}
