// Stand-in for the missing rest of the control library: a recurrence (pattern, range, occurrences, variances); the base of an appointment's recurrence.
using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The recurrence of a recurring appointment: a pattern (daily, weekly, monthly, yearly), a range
	/// (no end, a number of occurrences or an end date), and the variances (changed or removed occurrences).
	/// </summary>
	[Serializable]
	public class DateRecurrence : SubObjectBase
	{
		#region Members

		private Guid id = Guid.NewGuid();
		private Appointment rootAppointment;
		private VariancesCollection variances;
		private int variancesVersion;

		private RecurrencePatternFrequency patternFrequency = RecurrencePatternFrequency.Daily;
		private RecurrencePatternType patternType = RecurrencePatternType.Specific;
		private int patternInterval = 1;
		private RecurrencePatternDaysOfWeek patternDaysOfWeek = RecurrencePatternDaysOfWeek.None;
		private int patternDayOfMonth = 0;
		private int patternMonthOfYear = 0;
		private RecurrencePatternOccurrenceOfDayInMonth patternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.First;

		private RecurrenceRangeLimit rangeLimit = RecurrenceRangeLimit.NoLimit;
		private DateTime? rangeStartDate;
		private DateTime rangeEndDate = DateTime.MaxValue.Date;
		private int rangeMaxOccurrences = 1;

		private DateTime? occurrenceStartTime;
		private TimeSpan? occurrenceDuration;
		private string description;

		// Occurrence appointments handed out so far, by their original start; the same occurrence is
		// returned each time it is asked for, so a change to it can make it a variance.
		private Dictionary<DateTime, Appointment> occurrences = new Dictionary<DateTime, Appointment>();

		#endregion // Members

		#region Constructor

		/// <summary>Creates a recurrence; it takes its defaults from the appointment it is given to.</summary>
		public DateRecurrence()
		{
		}

		/// <summary>Creates a recurrence whose range starts on the given date.</summary>
		public DateRecurrence( DateTime rangeStartDate ) : this()
		{
			this.rangeStartDate = rangeStartDate;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>Identifier of this recurrence; variances carry it in Appointment.RecurrenceId.</summary>
		public Guid Id
		{
			get { return this.id; }
		}

		/// <summary>The appointment that holds this recurrence.</summary>
		public Appointment RootAppointment
		{
			get { return this.rootAppointment; }
		}

		/// <summary>The variances (changed or removed occurrences) of this recurrence.</summary>
		public VariancesCollection Variances
		{
			get
			{
				if ( this.variances == null )
					this.variances = new VariancesCollection( (AppointmentRecurrence)this );
				return this.variances;
			}
		}

		/// <summary>How often the recurrence repeats.</summary>
		public RecurrencePatternFrequency PatternFrequency
		{
			get { return this.patternFrequency; }
			set { if ( this.patternFrequency != value ) { this.patternFrequency = value; this.Changed(); } }
		}

		/// <summary>For monthly and yearly recurrences: a fixed day of the month or an occurrence of a day of the week.</summary>
		public RecurrencePatternType PatternType
		{
			get { return this.patternType; }
			set { if ( this.patternType != value ) { this.patternType = value; this.Changed(); } }
		}

		/// <summary>Number of days, weeks, months or years between occurrences.</summary>
		public int PatternInterval
		{
			get { return this.patternInterval; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "PatternInterval" );
				if ( this.patternInterval != value ) { this.patternInterval = value; this.Changed(); }
			}
		}

		/// <summary>The days of the week the recurrence falls on.</summary>
		public RecurrencePatternDaysOfWeek PatternDaysOfWeek
		{
			get { return this.patternDaysOfWeek; }
			set { if ( this.patternDaysOfWeek != value ) { this.patternDaysOfWeek = value; this.Changed(); } }
		}

		/// <summary>Day of the month of a monthly or yearly recurrence (0: the day of the range start).</summary>
		public int PatternDayOfMonth
		{
			get { return this.patternDayOfMonth; }
			set
			{
				if ( value < 0 || value > 31 )
					throw new ArgumentOutOfRangeException( "PatternDayOfMonth" );
				if ( this.patternDayOfMonth != value ) { this.patternDayOfMonth = value; this.Changed(); }
			}
		}

		/// <summary>Month of a yearly recurrence, 1 to 12 (0: the month of the range start).</summary>
		public int PatternMonthOfYear
		{
			get { return this.patternMonthOfYear; }
			set
			{
				if ( value < 0 || value > 12 )
					throw new ArgumentOutOfRangeException( "PatternMonthOfYear" );
				if ( this.patternMonthOfYear != value ) { this.patternMonthOfYear = value; this.Changed(); }
			}
		}

		/// <summary>Which of the matching days of the month a calculated monthly or yearly recurrence falls on.</summary>
		public RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth
		{
			get { return this.patternOccurrenceOfDayInMonth; }
			set { if ( this.patternOccurrenceOfDayInMonth != value ) { this.patternOccurrenceOfDayInMonth = value; this.Changed(); } }
		}

		/// <summary>How the range of the recurrence ends.</summary>
		public RecurrenceRangeLimit RangeLimit
		{
			get { return this.rangeLimit; }
			set { if ( this.rangeLimit != value ) { this.rangeLimit = value; this.Changed(); } }
		}

		/// <summary>First day of the range (the root appointment's start day unless set).</summary>
		public DateTime RangeStartDate
		{
			get
			{
				if ( this.rangeStartDate.HasValue )
					return this.rangeStartDate.Value;
				if ( this.rootAppointment != null )
					return this.rootAppointment.StartDateTime.Date;
				return DateTime.Today;
			}
			set { this.rangeStartDate = value.Date; this.Changed(); }
		}

		/// <summary>Last day of the range when RangeLimit is LimitByDate.</summary>
		public DateTime RangeEndDate
		{
			get { return this.rangeEndDate; }
			set { this.rangeEndDate = value.Date; this.Changed(); }
		}

		/// <summary>Number of occurrences when RangeLimit is LimitByNumberOfOccurrences.</summary>
		public int RangeMaxOccurrences
		{
			get { return this.rangeMaxOccurrences; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "RangeMaxOccurrences" );
				this.rangeMaxOccurrences = value;
				this.Changed();
			}
		}

		/// <summary>Start of the first occurrence; its time of day is the time of each occurrence.</summary>
		public DateTime OccurrenceStartTime
		{
			get
			{
				if ( this.occurrenceStartTime.HasValue )
					return this.occurrenceStartTime.Value;
				if ( this.rootAppointment != null )
					return this.rootAppointment.StartDateTime;
				return this.RangeStartDate;
			}
			set { this.occurrenceStartTime = value; this.Changed(); }
		}

		/// <summary>Duration of each occurrence (the root appointment's duration unless set).</summary>
		public TimeSpan OccurrenceDuration
		{
			get
			{
				if ( this.occurrenceDuration.HasValue )
					return this.occurrenceDuration.Value;
				if ( this.rootAppointment != null )
					return this.rootAppointment.EndDateTime - this.rootAppointment.StartDateTime;
				return TimeSpan.Zero;
			}
			set { this.occurrenceDuration = value; this.Changed(); }
		}

		/// <summary>A text describing the recurrence, e.g. "Occurs every 2 weeks on Monday".</summary>
		public string Description
		{
			get
			{
				if ( this.description != null )
					return this.description;
				return this.BuildDescription();
			}
			set { this.description = value; }
		}

		internal int VariancesVersion
		{
			get { return this.variancesVersion; }
		}

		#endregion // Properties

		#region Methods

		internal void BumpVariancesVersion()
		{
			this.variancesVersion++;
		}

		internal void InitRootAppointment( Appointment root )
		{
			this.rootAppointment = root;
			this.occurrences.Clear();
		}

		private void Changed()
		{
			this.occurrences.Clear();
			this.NotifyPropChange( PropertyIds.Recurrence );
		}

		/// <summary>Day of the month used by a monthly or yearly recurrence with a fixed day.</summary>
		internal int DayOfMonthResolved
		{
			get { return this.patternDayOfMonth > 0 ? this.patternDayOfMonth : this.RangeStartDate.Day; }
		}

		/// <summary>Month used by a yearly recurrence.</summary>
		internal int MonthOfYearResolved
		{
			get { return this.patternMonthOfYear > 0 ? this.patternMonthOfYear : this.RangeStartDate.Month; }
		}

		/// <summary>Days of the week used by the pattern (the range start's day when none is set).</summary>
		internal RecurrencePatternDaysOfWeek DaysOfWeekResolved
		{
			get
			{
				if ( this.patternDaysOfWeek != RecurrencePatternDaysOfWeek.None )
					return this.patternDaysOfWeek;
				return ToFlag( this.RangeStartDate.DayOfWeek );
			}
		}

		internal static RecurrencePatternDaysOfWeek ToFlag( System.DayOfWeek day )
		{
			return (RecurrencePatternDaysOfWeek)( 1 << (int)day );
		}

		private bool MatchesDay( DateTime date, RecurrencePatternDaysOfWeek days )
		{
			return ( days & ToFlag( date.DayOfWeek ) ) != 0;
		}

		/// <summary>The day of a month a monthly or yearly recurrence falls on, or null if the month has none.</summary>
		private DateTime? DayInMonth( int year, int month )
		{
			int daysInMonth = DateTime.DaysInMonth( year, month );
			if ( this.patternType == RecurrencePatternType.Specific )
				return new DateTime( year, month, Math.Min( this.DayOfMonthResolved, daysInMonth ) );

			RecurrencePatternDaysOfWeek days = this.DaysOfWeekResolved;
			if ( this.patternOccurrenceOfDayInMonth == RecurrencePatternOccurrenceOfDayInMonth.Last )
			{
				for ( int d = daysInMonth; d >= 1; d-- )
				{
					DateTime date = new DateTime( year, month, d );
					if ( this.MatchesDay( date, days ) )
						return date;
				}
				return null;
			}

			int wanted = (int)this.patternOccurrenceOfDayInMonth + 1;
			int found = 0;
			for ( int d = 1; d <= daysInMonth; d++ )
			{
				DateTime date = new DateTime( year, month, d );
				if ( this.MatchesDay( date, days ) && ++found == wanted )
					return date;
			}
			return null;
		}

		/// <summary>
		/// The days of the occurrences of this recurrence, in order, from the range start on, each
		/// returned with its index in the series; stops at the range end.
		/// </summary>
		internal IEnumerable<DateTime> GetOccurrenceDates()
		{
			DateTime rangeStart = this.RangeStartDate.Date;
			DateTime last = DateTime.MaxValue.Date;
			if ( this.rangeLimit == RecurrenceRangeLimit.LimitByDate )
				last = this.rangeEndDate.Date;
			int max = this.rangeLimit == RecurrenceRangeLimit.LimitByNumberOfOccurrences ? this.rangeMaxOccurrences : int.MaxValue;
			int count = 0;
			int interval = Math.Max( 1, this.patternInterval );

			switch ( this.patternFrequency )
			{
				case RecurrencePatternFrequency.Daily:
				{
					RecurrencePatternDaysOfWeek days = this.patternDaysOfWeek;
					bool everyDay = days == RecurrencePatternDaysOfWeek.None || days == RecurrencePatternDaysOfWeek.Days;
					int step = everyDay ? interval : 1;
					for ( DateTime date = rangeStart; date <= last && count < max; date = date.AddDays( step ) )
					{
						if ( everyDay || this.MatchesDay( date, days ) )
						{
							count++;
							yield return date;
						}
						if ( date >= DateTime.MaxValue.Date.AddDays( -step - 1 ) )
							yield break;
					}
					break;
				}
				case RecurrencePatternFrequency.Weekly:
				{
					RecurrencePatternDaysOfWeek days = this.DaysOfWeekResolved;
					System.DayOfWeek firstDay = this.FirstDayOfWeek;
					DateTime weekStart = rangeStart.AddDays( -( ( 7 + (int)rangeStart.DayOfWeek - (int)firstDay ) % 7 ) );
					while ( count < max && weekStart <= last && weekStart < DateTime.MaxValue.Date.AddDays( -7 * interval - 7 ) )
					{
						for ( int i = 0; i < 7 && count < max; i++ )
						{
							DateTime date = weekStart.AddDays( i );
							if ( date < rangeStart )
								continue;
							if ( date > last )
								yield break;
							if ( this.MatchesDay( date, days ) )
							{
								count++;
								yield return date;
							}
						}
						weekStart = weekStart.AddDays( 7 * interval );
					}
					break;
				}
				case RecurrencePatternFrequency.Monthly:
				case RecurrencePatternFrequency.Yearly:
				{
					bool yearly = this.patternFrequency == RecurrencePatternFrequency.Yearly;
					int year = rangeStart.Year;
					int month = yearly ? this.MonthOfYearResolved : rangeStart.Month;
					int step = yearly ? 12 * interval : interval;
					while ( count < max && year <= last.Year && year < 9999 )
					{
						DateTime? date = this.DayInMonth( year, month );
						if ( date.HasValue && date.Value >= rangeStart )
						{
							if ( date.Value > last )
								yield break;
							count++;
							yield return date.Value;
						}
						int months = year * 12 + ( month - 1 ) + step;
						year = months / 12;
						month = months % 12 + 1;
					}
					break;
				}
			}
		}

		private System.DayOfWeek FirstDayOfWeek
		{
			get
			{
				UltraCalendarInfo info = this.rootAppointment != null ? this.rootAppointment.CalendarInfo : null;
				if ( info != null )
					return info.FirstDayOfWeekResolvedSystem;
				return CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			}
		}

		/// <summary>The start of the occurrence on the given day.</summary>
		internal DateTime OccurrenceStartOn( DateTime date )
		{
			DateTime start = this.OccurrenceStartTime;
			if ( this.rootAppointment != null && this.rootAppointment.AllDayEvent )
				return date.Date;
			return date.Date + start.TimeOfDay;
		}

		/// <summary>Start times of the occurrences that intersect the given range (start inclusive, end inclusive).</summary>
		public List<DateTime> GetOccurrenceStartTimes( DateTime startDateTime, DateTime endDateTime )
		{
			List<DateTime> list = new List<DateTime>();
			TimeSpan duration = this.OccurrenceDuration;
			if ( duration < TimeSpan.Zero )
				duration = TimeSpan.Zero;
			foreach ( DateTime date in this.GetOccurrenceDates() )
			{
				DateTime start = this.OccurrenceStartOn( date );
				if ( start > endDateTime )
					break;
				DateTime end = start + duration;
				if ( end > startDateTime || ( duration == TimeSpan.Zero && start >= startDateTime ) )
					list.Add( start );
			}
			return list;
		}

		/// <summary>The day of the first occurrence on or after the given date, or null if there is none.</summary>
		public DateTime? GetDateOfNextOccurrence( DateTime date )
		{
			foreach ( DateTime d in this.GetOccurrenceDates() )
			{
				if ( d >= date.Date )
					return d;
			}
			return null;
		}

		/// <summary>The occurrence appointment of this recurrence that starts at the given time (made once, then kept).</summary>
		internal Appointment GetOccurrence( DateTime originalStart )
		{
			Appointment occurrence;
			if ( !this.occurrences.TryGetValue( originalStart, out occurrence ) || occurrence.IsVariance || occurrence.IsDisposed )
			{
				occurrence = Appointment.CreateOccurrence( this.rootAppointment, originalStart, originalStart + this.OccurrenceDuration );
				this.occurrences[ originalStart ] = occurrence;
			}
			return occurrence;
		}

		/// <summary>The variance of the occurrence that originally starts at the given time, or null.</summary>
		internal Appointment FindVariance( DateTime originalStart )
		{
			UltraCalendarInfo info = this.rootAppointment != null ? this.rootAppointment.CalendarInfo : null;
			if ( info == null )
				return null;
			AppointmentsCollection appointments = info.Appointments;
			for ( int i = 0; i < appointments.Count; i++ )
			{
				Appointment appt = appointments[ i ];
				if ( appt != null && appt.IsVariance && appt.RecurrenceId == this.id && appt.OriginalStartDateTime == originalStart )
					return appt;
			}
			return null;
		}

		private string BuildDescription()
		{
			string every = this.patternInterval == 1 ? "every " : "every " + this.patternInterval + " ";
			string text;
			switch ( this.patternFrequency )
			{
				case RecurrencePatternFrequency.Daily:
					if ( this.patternDaysOfWeek != RecurrencePatternDaysOfWeek.None && this.patternDaysOfWeek != RecurrencePatternDaysOfWeek.Days )
						text = "Occurs every " + DaysText( this.patternDaysOfWeek );
					else
						text = "Occurs " + every + ( this.patternInterval == 1 ? "day" : "days" );
					break;
				case RecurrencePatternFrequency.Weekly:
					text = "Occurs " + every + ( this.patternInterval == 1 ? "week" : "weeks" ) + " on " + DaysText( this.DaysOfWeekResolved );
					break;
				case RecurrencePatternFrequency.Monthly:
					text = "Occurs " + this.DayText() + " of " + every + ( this.patternInterval == 1 ? "month" : "months" );
					break;
				default:
					text = "Occurs every " + ( this.patternInterval == 1 ? "" : this.patternInterval + " years on " ) +
						CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName( this.MonthOfYearResolved ) + " " +
						( this.patternType == RecurrencePatternType.Specific ? this.DayOfMonthResolved.ToString() : this.DayText() );
					break;
			}
			text += " effective " + this.RangeStartDate.ToShortDateString();
			if ( this.rangeLimit == RecurrenceRangeLimit.LimitByDate )
				text += " until " + this.rangeEndDate.ToShortDateString();
			else if ( this.rangeLimit == RecurrenceRangeLimit.LimitByNumberOfOccurrences )
				text += " for " + this.rangeMaxOccurrences + " occurrences";
			return text + ".";
		}

		private string DayText()
		{
			if ( this.patternType == RecurrencePatternType.Specific )
				return "on day " + this.DayOfMonthResolved;
			return "on the " + this.patternOccurrenceOfDayInMonth.ToString().ToLower() + " " + DaysText( this.DaysOfWeekResolved );
		}

		private static string DaysText( RecurrencePatternDaysOfWeek days )
		{
			if ( days == RecurrencePatternDaysOfWeek.Days )
				return "day";
			if ( days == RecurrencePatternDaysOfWeek.Weekdays )
				return "weekday";
			if ( days == RecurrencePatternDaysOfWeek.WeekendDays )
				return "weekend day";
			return days.ToString();
		}

		/// <summary>The recurrence's settings as text (asString) or bytes, for a data source.</summary>
		public object Save( bool asString )
		{
			string text = string.Join( "|", new string[] {
				this.id.ToString(), ( (int)this.patternFrequency ).ToString(), ( (int)this.patternType ).ToString(),
				this.patternInterval.ToString(), ( (int)this.patternDaysOfWeek ).ToString(), this.patternDayOfMonth.ToString(),
				this.patternMonthOfYear.ToString(), ( (int)this.patternOccurrenceOfDayInMonth ).ToString(), ( (int)this.rangeLimit ).ToString(),
				this.rangeStartDate.HasValue ? this.rangeStartDate.Value.Ticks.ToString() : "",
				this.rangeEndDate.Ticks.ToString(), this.rangeMaxOccurrences.ToString(),
				this.occurrenceStartTime.HasValue ? this.occurrenceStartTime.Value.Ticks.ToString() : "",
				this.occurrenceDuration.HasValue ? this.occurrenceDuration.Value.Ticks.ToString() : "" } );
			if ( asString )
				return text;
			return System.Text.Encoding.UTF8.GetBytes( text );
		}

		/// <summary>Makes a recurrence from what Save returned.</summary>
		public static AppointmentRecurrence Load( object data )
		{
			string text = data as string;
			if ( text == null && data is byte[] )
				text = System.Text.Encoding.UTF8.GetString( (byte[])data );
			if ( string.IsNullOrEmpty( text ) )
				return null;
			string[] p = text.Split( '|' );
			AppointmentRecurrence r = new AppointmentRecurrence();
			r.id = new Guid( p[ 0 ] );
			r.patternFrequency = (RecurrencePatternFrequency)int.Parse( p[ 1 ] );
			r.patternType = (RecurrencePatternType)int.Parse( p[ 2 ] );
			r.patternInterval = int.Parse( p[ 3 ] );
			r.patternDaysOfWeek = (RecurrencePatternDaysOfWeek)int.Parse( p[ 4 ] );
			r.patternDayOfMonth = int.Parse( p[ 5 ] );
			r.patternMonthOfYear = int.Parse( p[ 6 ] );
			r.patternOccurrenceOfDayInMonth = (RecurrencePatternOccurrenceOfDayInMonth)int.Parse( p[ 7 ] );
			r.rangeLimit = (RecurrenceRangeLimit)int.Parse( p[ 8 ] );
			if ( p[ 9 ].Length > 0 ) r.rangeStartDate = new DateTime( long.Parse( p[ 9 ] ) );
			r.rangeEndDate = new DateTime( long.Parse( p[ 10 ] ) );
			r.rangeMaxOccurrences = int.Parse( p[ 11 ] );
			if ( p[ 12 ].Length > 0 ) r.occurrenceStartTime = new DateTime( long.Parse( p[ 12 ] ) );
			if ( p[ 13 ].Length > 0 ) r.occurrenceDuration = new TimeSpan( long.Parse( p[ 13 ] ) );
			return r;
		}

		/// <summary>The recurrence as an iCalendar RRULE value.</summary>
		internal string ToRRule()
		{
			string[] freq = { "DAILY", "WEEKLY", "MONTHLY", "YEARLY" };
			string[] day = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( "FREQ=" ).Append( freq[ (int)this.patternFrequency ] );
			if ( this.patternInterval > 1 )
				sb.Append( ";INTERVAL=" ).Append( this.patternInterval );
			RecurrencePatternDaysOfWeek days = this.DaysOfWeekResolved;
			List<string> byDay = new List<string>();
			for ( int i = 0; i < 7; i++ )
				if ( ( days & (RecurrencePatternDaysOfWeek)( 1 << i ) ) != 0 )
					byDay.Add( day[ i ] );
			switch ( this.patternFrequency )
			{
				case RecurrencePatternFrequency.Daily:
					if ( this.patternDaysOfWeek != RecurrencePatternDaysOfWeek.None && this.patternDaysOfWeek != RecurrencePatternDaysOfWeek.Days )
						sb.Append( ";BYDAY=" ).Append( string.Join( ",", byDay.ToArray() ) );
					break;
				case RecurrencePatternFrequency.Weekly:
					sb.Append( ";BYDAY=" ).Append( string.Join( ",", byDay.ToArray() ) );
					break;
				default:
					if ( this.patternFrequency == RecurrencePatternFrequency.Yearly )
						sb.Append( ";BYMONTH=" ).Append( this.MonthOfYearResolved );
					if ( this.patternType == RecurrencePatternType.Specific )
						sb.Append( ";BYMONTHDAY=" ).Append( this.DayOfMonthResolved );
					else
						sb.Append( ";BYDAY=" ).Append( string.Join( ",", byDay.ToArray() ) ).Append( ";BYSETPOS=" ).Append(
							this.patternOccurrenceOfDayInMonth == RecurrencePatternOccurrenceOfDayInMonth.Last ? -1 : (int)this.patternOccurrenceOfDayInMonth + 1 );
					break;
			}
			if ( this.rangeLimit == RecurrenceRangeLimit.LimitByNumberOfOccurrences )
				sb.Append( ";COUNT=" ).Append( this.rangeMaxOccurrences );
			else if ( this.rangeLimit == RecurrenceRangeLimit.LimitByDate )
				sb.Append( ";UNTIL=" ).Append( this.rangeEndDate.ToString( "yyyyMMdd" ) );
			return sb.ToString();
		}

		/// <summary>A copy of this recurrence with a new identifier.</summary>
		public AppointmentRecurrence Clone()
		{
			AppointmentRecurrence r = Load( this.Save( true ) );
			r.id = Guid.NewGuid();
			return r;
		}

		/// <summary>Returns the description.</summary>
		public override string ToString()
		{
			return this.Description;
		}

		#endregion // Methods
	}

}
