// Stand-in for the DDay.iCal library (iCalendar reading and writing): recurrence rules (RRULE).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DDay.iCal
{
	/// <summary>The FREQ of a recurrence rule.</summary>
	public enum FrequencyType
	{
		None,
		Secondly,
		Minutely,
		Hourly,
		Daily,
		Weekly,
		Monthly,
		Yearly
	}

	/// <summary>Which occurrence of a weekday in the month or year (the number before a BYDAY day).</summary>
	public enum FrequencyOccurrence
	{
		None = int.MinValue,
		Last = -1,
		SecondToLast = -2,
		ThirdToLast = -3,
		FourthToLast = -4,
		FifthToLast = -5,
		First = 1,
		Second = 2,
		Third = 3,
		Fourth = 4,
		Fifth = 5
	}

	/// <summary>One BYDAY entry: a weekday with an optional occurrence number.</summary>
	public interface IWeekDay
	{
		DayOfWeek DayOfWeek { get; set; }
		/// <summary>The occurrence number (1 = first, -1 = last), or int.MinValue when none.</summary>
		int Offset { get; set; }
	}

	public class WeekDay : IWeekDay
	{
		private static readonly string[] s_codes = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

		public WeekDay() { Offset = int.MinValue; }
		public WeekDay(DayOfWeek day) { DayOfWeek = day; Offset = int.MinValue; }
		public WeekDay(DayOfWeek day, int offset) { DayOfWeek = day; Offset = offset; }
		public WeekDay(DayOfWeek day, FrequencyOccurrence occurrence) { DayOfWeek = day; Offset = (int)occurrence; }

		/// <summary>Reads a BYDAY entry such as "MO", "2TU" or "-1FR".</summary>
		public WeekDay(string value)
		{
			value = value.Trim().ToUpperInvariant();
			string code = value.Substring(value.Length - 2);
			DayOfWeek = (DayOfWeek)Array.IndexOf(s_codes, code);
			string number = value.Substring(0, value.Length - 2);
			Offset = number.Length > 0 ? int.Parse(number, CultureInfo.InvariantCulture) : int.MinValue;
		}

		public DayOfWeek DayOfWeek { get; set; }
		public int Offset { get; set; }

		internal static string DayCode(DayOfWeek day) { return s_codes[(int)day]; }

		public override string ToString()
		{
			return (Offset != int.MinValue ? Offset.ToString(CultureInfo.InvariantCulture) : "") + DayCode(DayOfWeek);
		}

		public override bool Equals(object obj)
		{
			IWeekDay other = obj as IWeekDay;
			return other != null && other.DayOfWeek == DayOfWeek && other.Offset == Offset;
		}

		public override int GetHashCode() { return (int)DayOfWeek ^ Offset; }
	}

	/// <summary>A recurrence rule: frequency, interval, end (count or until) and BYxxx parts.</summary>
	public interface IRecurrencePattern
	{
		FrequencyType Frequency { get; set; }
		int Interval { get; set; }
		/// <summary>COUNT, or int.MinValue when the rule has none.</summary>
		int Count { get; set; }
		/// <summary>UNTIL, or DateTime.MinValue when the rule has none.</summary>
		DateTime Until { get; set; }
		IList<IWeekDay> ByDay { get; set; }
		IList<int> ByMonthDay { get; set; }
		IList<int> ByMonth { get; set; }
		IList<int> BySetPosition { get; set; }
		DayOfWeek FirstDayOfWeek { get; set; }
	}

	/// <summary>
	/// Unlike DDay.iCal's RecurrencePattern, this stub has no ByHour, ByMinute, BySecond, ByYearDay
	/// or ByWeekNo lists, so a rule that uses those parts cannot be held or written back here.
	/// </summary>
	public class RecurrencePattern : IRecurrencePattern
	{
		private int m_interval = 1;

		public RecurrencePattern()
		{
			Count = int.MinValue;
			Until = DateTime.MinValue;
			FirstDayOfWeek = DayOfWeek.Monday;
			ByDay = new List<IWeekDay>();
			ByMonthDay = new List<int>();
			ByMonth = new List<int>();
			BySetPosition = new List<int>();
		}

		public RecurrencePattern(FrequencyType frequency, int interval) : this()
		{
			Frequency = frequency;
			Interval = interval;
		}

		/// <summary>Reads an RRULE value such as "FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,WE;COUNT=10".</summary>
		public RecurrencePattern(string value) : this()
		{
			foreach (string part in value.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq < 0)
					continue;
				string key = part.Substring(0, eq).Trim().ToUpperInvariant();
				string v = part.Substring(eq + 1).Trim();
				// Keys without a case here, such as BYHOUR, BYMINUTE, BYSECOND, BYYEARDAY or
				// BYWEEKNO, are skipped without any error in this stub, so they are lost when the
				// pattern is written out again.
				switch (key)
				{
					case "FREQ":
						Frequency = (FrequencyType)Enum.Parse(typeof(FrequencyType), v, true);
						break;
					case "INTERVAL":
						Interval = int.Parse(v, CultureInfo.InvariantCulture);
						break;
					case "COUNT":
						Count = int.Parse(v, CultureInfo.InvariantCulture);
						break;
					case "UNTIL":
						IDateTime until = CalendarText.ParseDateTime(v, null);
						Until = until.IsUniversalTime ? until.UTC.ToLocalTime() : until.Value;
						break;
					case "WKST":
						FirstDayOfWeek = new WeekDay(v).DayOfWeek;
						break;
					case "BYDAY":
						foreach (string d in v.Split(','))
							ByDay.Add(new WeekDay(d));
						break;
					case "BYMONTHDAY":
						AddNumbers(ByMonthDay, v);
						break;
					case "BYMONTH":
						AddNumbers(ByMonth, v);
						break;
					case "BYSETPOS":
						AddNumbers(BySetPosition, v);
						break;
				}
			}
		}

		private static void AddNumbers(IList<int> list, string v)
		{
			foreach (string n in v.Split(','))
				list.Add(int.Parse(n, CultureInfo.InvariantCulture));
		}

		public FrequencyType Frequency { get; set; }

		/// <summary>The interval; values below 1 read as 1.</summary>
		public int Interval
		{
			get { return m_interval < 1 ? 1 : m_interval; }
			set { m_interval = value; }
		}

		public int Count { get; set; }
		public DateTime Until { get; set; }
		public IList<IWeekDay> ByDay { get; set; }
		public IList<int> ByMonthDay { get; set; }
		public IList<int> ByMonth { get; set; }
		public IList<int> BySetPosition { get; set; }
		public DayOfWeek FirstDayOfWeek { get; set; }

		/// <summary>The RRULE value text.</summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("FREQ=").Append(Frequency.ToString().ToUpperInvariant());
			if (Interval > 1)
				sb.Append(";INTERVAL=").Append(Interval.ToString(CultureInfo.InvariantCulture));
			if (Until != DateTime.MinValue)
			{
				DateTime until = Until.Kind == DateTimeKind.Utc ? Until : Until.ToUniversalTime();
				sb.Append(";UNTIL=").Append(until.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
			}
			else if (Count != int.MinValue && Count > 0)
				sb.Append(";COUNT=").Append(Count.ToString(CultureInfo.InvariantCulture));
			if (ByMonth.Count > 0)
				sb.Append(";BYMONTH=").Append(Join(ByMonth));
			if (ByMonthDay.Count > 0)
				sb.Append(";BYMONTHDAY=").Append(Join(ByMonthDay));
			if (ByDay.Count > 0)
			{
				List<string> days = new List<string>();
				foreach (IWeekDay d in ByDay)
					days.Add(new WeekDay(d.DayOfWeek, d.Offset).ToString());
				sb.Append(";BYDAY=").Append(string.Join(",", days.ToArray()));
			}
			if (BySetPosition.Count > 0)
				sb.Append(";BYSETPOS=").Append(Join(BySetPosition));
			return sb.ToString();
		}

		private static string Join(IList<int> list)
		{
			List<string> s = new List<string>();
			foreach (int i in list)
				s.Add(i.ToString(CultureInfo.InvariantCulture));
			return string.Join(",", s.ToArray());
		}
	}
}
