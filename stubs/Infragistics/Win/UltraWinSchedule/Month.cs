// Stand-in for the missing rest of the control library: a month of the calendar info (holds its days).
using System;
using System.Globalization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A month of the calendar info; it makes and keeps its Day objects.</summary>
	public class Month : SubObjectBase
	{
		private Year year;
		private int month;
		private Day[] days;

		internal Month( Year year, int month )
		{
			this.year = year;
			this.month = month;
			this.days = new Day[ DateTime.DaysInMonth( year.YearNumber, month ) ];
		}

		/// <summary>The year.</summary>
		public Year Year
		{
			get { return this.year; }
		}

		/// <summary>The month number (1 to 12).</summary>
		public int MonthNumber
		{
			get { return this.month; }
		}

		/// <summary>The first day of the month.</summary>
		public DateTime Date
		{
			get { return new DateTime( this.year.YearNumber, this.month, 1 ); }
		}

		/// <summary>Number of days in the month.</summary>
		public int DaysInMonth
		{
			get { return this.days.Length; }
		}

		/// <summary>The day (1 to 31) of the month; made when asked for with createIfNull.</summary>
		public Day GetDay( int day, bool createIfNull )
		{
			if ( day < 1 || day > this.days.Length )
				throw new ArgumentOutOfRangeException( "day" );
			if ( this.days[ day - 1 ] == null && createIfNull )
			{
				Day d = new Day( this, new DateTime( this.year.YearNumber, this.month, day ) );
				d.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				this.days[ day - 1 ] = d;
				UltraCalendarInfo info = this.year.CalendarInfo;
				if ( info != null )
					info.FireInitializeDay( new InitializeDayEventArgs( d ) );
			}
			return this.days[ day - 1 ];
		}

		/// <summary>The day (1 to 31) of the month.</summary>
		public Day GetDay( int day )
		{
			return this.GetDay( day, true );
		}

		/// <summary>Relays a change of a day.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Day, propChange );
		}

		/// <summary>Returns the month name and year.</summary>
		public override string ToString()
		{
			return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName( this.month ) + " " + this.year.YearNumber;
		}
	}
}
