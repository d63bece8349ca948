// Stand-in for the missing rest of the control library: a range of whole days (one entry of the selected date ranges).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A range of whole days.</summary>
	public class DateRange
	{
		private UltraCalendarInfo calendarInfo;
		private DateTime startDate;
		private DateTime endDate;

		internal DateRange( UltraCalendarInfo calendarInfo, DateTime startDate, DateTime endDate )
		{
			this.calendarInfo = calendarInfo;
			if ( endDate < startDate )
			{
				DateTime t = startDate;
				startDate = endDate;
				endDate = t;
			}
			this.startDate = startDate.Date;
			this.endDate = endDate.Date;
		}

		/// <summary>The first day.</summary>
		public DateTime StartDate
		{
			get { return this.startDate; }
		}

		/// <summary>The last day.</summary>
		public DateTime EndDate
		{
			get { return this.endDate; }
		}

		/// <summary>Number of days.</summary>
		public int NumberOfDays
		{
			get { return (int)( this.endDate - this.startDate ).TotalDays + 1; }
		}

		/// <summary>The day object of the first day.</summary>
		public Day FirstDay
		{
			get { return this.calendarInfo != null ? this.calendarInfo.GetDay( this.startDate, true ) : null; }
		}

		/// <summary>The day object of the last day.</summary>
		public Day LastDay
		{
			get { return this.calendarInfo != null ? this.calendarInfo.GetDay( this.endDate, true ) : null; }
		}

		/// <summary>Whether the day is in the range.</summary>
		public bool Contains( DateTime date )
		{
			return date.Date >= this.startDate && date.Date <= this.endDate;
		}

		internal DateRange Merge( DateRange other )
		{
			return new DateRange( this.calendarInfo,
				other.startDate < this.startDate ? other.startDate : this.startDate,
				other.endDate > this.endDate ? other.endDate : this.endDate );
		}

		/// <summary>Returns the range as text.</summary>
		public override string ToString()
		{
			return this.startDate.ToShortDateString() + " - " + this.endDate.ToShortDateString();
		}
	}
}
