// Stand-in for the missing rest of the control library: a year of the calendar info (holds its months and weeks).
using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A year of the calendar info; it makes and keeps its Month and Week objects.</summary>
	public class Year : SubObjectBase
	{
		private UltraCalendarInfo calendarInfo;
		private int year;
		private Month[] months = new Month[ 12 ];
		private Dictionary<int, Week> weeks = new Dictionary<int, Week>();
		private bool initializeEventInvoked;

		internal Year( UltraCalendarInfo calendarInfo, int year )
		{
			this.calendarInfo = calendarInfo;
			this.year = year;
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>The year number.</summary>
		public int YearNumber
		{
			get { return this.year; }
		}

		/// <summary>The month (1 to 12) of this year.</summary>
		public Month GetMonth( int month )
		{
			if ( month < 1 || month > 12 )
				throw new ArgumentOutOfRangeException( "month" );
			if ( this.months[ month - 1 ] == null )
			{
				Month m = new Month( this, month );
				m.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				this.months[ month - 1 ] = m;
				if ( this.calendarInfo != null )
					this.calendarInfo.FireInitializeMonth( new InitializeMonthEventArgs( m ) );
			}
			return this.months[ month - 1 ];
		}

		/// <summary>The week with the number in this year.</summary>
		public Week GetWeek( int week )
		{
			Week w;
			if ( !this.weeks.TryGetValue( week, out w ) )
			{
				w = new Week( this, week );
				this.weeks[ week ] = w;
				if ( this.calendarInfo != null )
					this.calendarInfo.FireInitializeWeek( new InitializeWeekEventArgs( w ) );
			}
			return w;
		}

		internal void VerifyInitializeEventWasInvoked()
		{
			if ( this.initializeEventInvoked )
				return;
			this.initializeEventInvoked = true;
			if ( this.calendarInfo != null )
				this.calendarInfo.FireInitializeYear( new InitializeYearEventArgs( this ) );
		}

		/// <summary>Relays a change of a month or day.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Day, propChange );
		}

		/// <summary>Returns the year number.</summary>
		public override string ToString()
		{
			return this.year.ToString();
		}
	}
}
