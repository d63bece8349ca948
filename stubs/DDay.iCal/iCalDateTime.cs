// Stand-in for the DDay.iCal library (iCalendar reading and writing): date-time values, periods and time zones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DDay.iCal
{
	/// <summary>A calendar date or date-time, floating, in UTC or in a named time zone (TZID).</summary>
	public interface IDateTime
	{
		DateTime Value { get; set; }
		/// <summary>The date part of Value.</summary>
		DateTime Date { get; }
		/// <summary>The value in UTC.</summary>
		DateTime UTC { get; }
		/// <summary>The value in the machine's local time.</summary>
		DateTime Local { get; }
		bool HasDate { get; set; }
		/// <summary>False for a date-only value (VALUE=DATE).</summary>
		bool HasTime { get; set; }
		bool IsUniversalTime { get; set; }
		string TZID { get; set; }
		IDateTime SetTimeZone(ITimeZone tz);
		IDateTime AddSeconds(double seconds);
		IDateTime AddMinutes(double minutes);
		IDateTime AddHours(double hours);
		IDateTime AddDays(double days);
	}

	/// <summary>A calendar date-time value.</summary>
	public class iCalDateTime : IDateTime
	{
		private DateTime m_value;

		public iCalDateTime() { HasDate = true; }

		/// <summary>
		/// A value from a DateTime: it has a time part only when the time of day is not midnight, and is
		/// in UTC when the DateTime's kind is UTC.
		/// </summary>
		public iCalDateTime(DateTime value)
		{
			HasDate = true;
			HasTime = value.TimeOfDay != TimeSpan.Zero;
			IsUniversalTime = value.Kind == DateTimeKind.Utc;
			m_value = DateTime.SpecifyKind(value, IsUniversalTime ? DateTimeKind.Utc : DateTimeKind.Unspecified);
		}

		public iCalDateTime(DateTime value, string tzid) : this(value)
		{
			TZID = tzid;
		}

		public iCalDateTime(int year, int month, int day) : this(new DateTime(year, month, day)) { }

		public iCalDateTime(int year, int month, int day, int hour, int minute, int second)
			: this(new DateTime(year, month, day, hour, minute, second))
		{
			HasTime = true;
		}

		public iCalDateTime(IDateTime value)
		{
			m_value = value.Value;
			HasDate = value.HasDate;
			HasTime = value.HasTime;
			IsUniversalTime = value.IsUniversalTime;
			TZID = value.TZID;
		}

		public DateTime Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		public DateTime Date { get { return m_value.Date; } }
		public bool HasDate { get; set; }
		public bool HasTime { get; set; }
		public bool IsUniversalTime { get; set; }
		public string TZID { get; set; }

		public int Year { get { return m_value.Year; } }
		public int Month { get { return m_value.Month; } }
		public int Day { get { return m_value.Day; } }
		public int Hour { get { return m_value.Hour; } }
		public int Minute { get { return m_value.Minute; } }
		public int Second { get { return m_value.Second; } }
		public DayOfWeek DayOfWeek { get { return m_value.DayOfWeek; } }

		public DateTime UTC
		{
			get
			{
				if (IsUniversalTime)
					return DateTime.SpecifyKind(m_value, DateTimeKind.Utc);
				TimeZoneInfo zone = iCalTimeZone.FindSystemZone(TZID) ?? TimeZoneInfo.Local;
				DateTime unspecified = DateTime.SpecifyKind(m_value, DateTimeKind.Unspecified);
				if (zone.IsInvalidTime(unspecified))
					unspecified = unspecified.AddHours(1);
				return TimeZoneInfo.ConvertTimeToUtc(unspecified, zone);
			}
		}

		public DateTime Local
		{
			get
			{
				if (!IsUniversalTime && (TZID == null || iCalTimeZone.FindSystemZone(TZID) == null))
					return DateTime.SpecifyKind(m_value, DateTimeKind.Local);
				return UTC.ToLocalTime();
			}
		}

		/// <summary>A copy of this value tied to the given zone (the wall-clock value is kept).</summary>
		public IDateTime SetTimeZone(ITimeZone tz)
		{
			iCalDateTime copy = new iCalDateTime(this);
			if (tz != null)
			{
				copy.TZID = tz.TZID;
				copy.IsUniversalTime = false;
				copy.m_value = DateTime.SpecifyKind(m_value, DateTimeKind.Unspecified);
			}
			return copy;
		}

		private IDateTime Copy(DateTime value)
		{
			iCalDateTime copy = new iCalDateTime(this);
			copy.m_value = value;
			return copy;
		}

		public IDateTime AddSeconds(double seconds) { return Copy(m_value.AddSeconds(seconds)); }
		public IDateTime AddMinutes(double minutes) { return Copy(m_value.AddMinutes(minutes)); }
		public IDateTime AddHours(double hours) { return Copy(m_value.AddHours(hours)); }
		public IDateTime AddDays(double days) { return Copy(m_value.AddDays(days)); }

		public override string ToString()
		{
			string s = HasTime ? m_value.ToString() : m_value.ToShortDateString();
			if (IsUniversalTime)
				return s + " UTC";
			return TZID != null ? s + " " + TZID : s;
		}

		public static implicit operator iCalDateTime(DateTime value) { return new iCalDateTime(value); }
	}

	/// <summary>A time zone that date-time values refer to by TZID.</summary>
	public interface ITimeZone
	{
		string TZID { get; set; }
	}

	/// <summary>
	/// A VTIMEZONE component. The local zone's standard and daylight rules are written from the
	/// machine's time zone; zones read from a file keep their TZID and parts.
	/// </summary>
	public class iCalTimeZone : CalendarComponent, ITimeZone
	{
		public iCalTimeZone() { Name = "VTIMEZONE"; }

		public string TZID
		{
			get { return Properties.Get("TZID") as string; }
			set { Properties.Set("TZID", value); }
		}

		/// <summary>The system zone of a TZID, or null when this machine does not know it.</summary>
		internal static TimeZoneInfo FindSystemZone(string tzid)
		{
			if (string.IsNullOrEmpty(tzid))
				return null;
			if (tzid == TimeZoneInfo.Local.Id)
				return TimeZoneInfo.Local;
			try
			{
				return TimeZoneInfo.FindSystemTimeZoneById(tzid);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>Builds the VTIMEZONE of a system zone, with its current standard and daylight rules.</summary>
		public static iCalTimeZone FromSystemTimeZone(TimeZoneInfo zone)
		{
			iCalTimeZone tz = new iCalTimeZone();
			tz.TZID = zone.Id;
			TimeZoneInfo.AdjustmentRule rule = null;
			foreach (TimeZoneInfo.AdjustmentRule r in zone.GetAdjustmentRules())
				if (r.DateStart <= DateTime.Today && r.DateEnd >= DateTime.Today)
					rule = r;
			TimeSpan std = zone.BaseUtcOffset;
			if (rule == null || rule.DaylightDelta == TimeSpan.Zero)
			{
				tz.Children.Add(Part("STANDARD", std, std, null));
				return tz;
			}
			TimeSpan dst = std + rule.DaylightDelta;
			tz.Children.Add(Part("DAYLIGHT", std, dst, rule.DaylightTransitionStart));
			tz.Children.Add(Part("STANDARD", dst, std, rule.DaylightTransitionEnd));
			return tz;
		}

		private static CalendarComponent Part(string name, TimeSpan from, TimeSpan to, TimeZoneInfo.TransitionTime? t)
		{
			CalendarComponent c = new CalendarComponent(name);
			DateTime start = new DateTime(1970, 1, 1);
			if (t.HasValue)
				start = start.AddMonths(t.Value.Month - 1).Add(t.Value.TimeOfDay.TimeOfDay);
			c.Properties.Add(new CalendarProperty("DTSTART", new iCalDateTime(start) { HasTime = true }));
			c.Properties.Add(new CalendarProperty("TZOFFSETFROM", new UTCOffset(from)));
			c.Properties.Add(new CalendarProperty("TZOFFSETTO", new UTCOffset(to)));
			if (t.HasValue)
			{
				TimeZoneInfo.TransitionTime tt = t.Value;
				string rule;
				if (tt.IsFixedDateRule)
					rule = "FREQ=YEARLY;BYMONTH=" + tt.Month + ";BYMONTHDAY=" + tt.Day;
				else
					rule = "FREQ=YEARLY;BYMONTH=" + tt.Month + ";BYDAY=" + (tt.Week == 5 ? -1 : tt.Week) +
						WeekDay.DayCode(tt.DayOfWeek);
				c.Properties.Add(new CalendarProperty("RRULE", new RecurrencePattern(rule)));
			}
			return c;
		}
	}

	/// <summary>An offset from UTC as written in TZOFFSETFROM and TZOFFSETTO (+hhmm).</summary>
	public class UTCOffset
	{
		public UTCOffset(TimeSpan offset) { Offset = offset; }
		public TimeSpan Offset { get; set; }
		public override string ToString()
		{
			TimeSpan o = Offset.Duration();
			return (Offset < TimeSpan.Zero ? "-" : "+") + o.Hours.ToString("00") + o.Minutes.ToString("00");
		}
	}

	/// <summary>A period: a start with an optional end or duration (as in EXDATE, RDATE).</summary>
	public interface IPeriod
	{
		IDateTime StartTime { get; set; }
		IDateTime EndTime { get; set; }
		TimeSpan Duration { get; set; }
	}

	public class Period : IPeriod
	{
		public Period() { }
		public Period(IDateTime start) { StartTime = start; }
		public Period(IDateTime start, IDateTime end) { StartTime = start; EndTime = end; }
		public Period(IDateTime start, TimeSpan duration) { StartTime = start; Duration = duration; }

		public IDateTime StartTime { get; set; }
		public IDateTime EndTime { get; set; }
		public TimeSpan Duration { get; set; }
	}

	/// <summary>The periods of one EXDATE or RDATE property.</summary>
	public interface IPeriodList : IList<IPeriod>
	{
		string TZID { get; set; }
	}

	public class PeriodList : List<IPeriod>, IPeriodList
	{
		public string TZID { get; set; }
	}
}
