// Stand-in for the DDay.iCal library (iCalendar reading and writing): the RFC 5545 text reader and writer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DDay.iCal
{
	/// <summary>A value written as it is, without text escaping.</summary>
	internal sealed class RawValue
	{
		public RawValue(string text) { Text = text; }
		public string Text;
		public override string ToString() { return Text; }
	}

	/// <summary>Reads and writes iCalendar text (content lines, folding, escaping, typed values).</summary>
	internal static class CalendarText
	{
		private static readonly HashSet<string> s_dateTimeNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{ "DTSTART", "DTEND", "DUE", "RECURRENCE-ID", "DTSTAMP", "CREATED", "LAST-MODIFIED", "COMPLETED" };

		private static readonly HashSet<string> s_intNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{ "PRIORITY", "SEQUENCE", "PERCENT-COMPLETE" };

		private static readonly HashSet<string> s_rawNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{ "REQUEST-STATUS", "GEO", "TZOFFSETFROM", "TZOFFSETTO", "VERSION", "CALSCALE", "METHOD", "STATUS",
		  "CLASS", "TRANSP", "URL", "TZURL" };

		#region Reading

		/// <summary>Reads every VCALENDAR in the text.</summary>
		public static IICalendarCollection Parse(TextReader reader)
		{
			iCalendarCollection result = new iCalendarCollection();
			Stack<CalendarComponent> stack = new Stack<CalendarComponent>();
			foreach (string line in Unfold(reader))
			{
				string name;
				CalendarParameterList parameters;
				string raw;
				if (!SplitLine(line, out name, out parameters, out raw))
					continue;
				if (name == "BEGIN")
				{
					CalendarComponent c = CreateComponent(raw.Trim().ToUpperInvariant());
					if (stack.Count > 0)
						stack.Peek().AddComponent(c);
					else if (c is iCalendar)
						result.Add((iCalendar)c);
					stack.Push(c);
				}
				else if (name == "END")
				{
					if (stack.Count > 0)
						stack.Pop();
				}
				else if (stack.Count > 0)
				{
					CalendarComponent c = stack.Peek();
					if (!c.ReadProperty(name, parameters, raw))
					{
						CalendarProperty p = new CalendarProperty(name, DecodeValue(name, parameters, raw));
						CopyParameters(parameters, p.Parameters);
						c.Properties.Add(p);
					}
				}
			}
			return result;
		}

		private static CalendarComponent CreateComponent(string name)
		{
			switch (name)
			{
				case "VCALENDAR": return new iCalendar();
				case "VEVENT": return new Event();
				case "VTODO": return new Todo();
				case "VJOURNAL": return new Journal();
				case "VALARM": return new Alarm();
				case "VTIMEZONE": return new iCalTimeZone();
				default: return new CalendarComponent(name);
			}
		}

		/// <summary>Joins folded lines (a line starting with a space or tab continues the one before).</summary>
		private static IEnumerable<string> Unfold(TextReader reader)
		{
			StringBuilder current = null;
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if (line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
				{
					if (current != null)
						current.Append(line, 1, line.Length - 1);
					continue;
				}
				if (current != null && current.Length > 0)
					yield return current.ToString();
				current = new StringBuilder(line);
			}
			if (current != null && current.Length > 0)
				yield return current.ToString();
		}

		/// <summary>Splits NAME;PARAM=value;PARAM="quoted":value.</summary>
		private static bool SplitLine(string line, out string name, out CalendarParameterList parameters, out string value)
		{
			parameters = new CalendarParameterList();
			name = null;
			value = null;
			bool quoted = false;
			int colon = -1;
			List<int> semicolons = new List<int>();
			for (int i = 0; i < line.Length; i++)
			{
				char ch = line[i];
				if (ch == '"')
					quoted = !quoted;
				else if (!quoted && ch == ';')
					semicolons.Add(i);
				else if (!quoted && ch == ':')
				{
					colon = i;
					break;
				}
			}
			if (colon < 0)
				return false;
			int nameEnd = semicolons.Count > 0 ? semicolons[0] : colon;
			name = line.Substring(0, nameEnd).Trim().ToUpperInvariant();
			for (int k = 0; k < semicolons.Count; k++)
			{
				int start = semicolons[k] + 1;
				int end = k + 1 < semicolons.Count ? semicolons[k + 1] : colon;
				string p = line.Substring(start, end - start);
				int eq = p.IndexOf('=');
				if (eq < 0)
					continue;
				string pv = p.Substring(eq + 1);
				if (pv.Length >= 2 && pv[0] == '"' && pv[pv.Length - 1] == '"')
					pv = pv.Substring(1, pv.Length - 2);
				parameters.Add(p.Substring(0, eq).Trim(), pv);
			}
			value = line.Substring(colon + 1);
			return name.Length > 0;
		}

		/// <summary>The typed value of a property read from a file; text when it is not a known typed property or does not parse.</summary>
		private static object DecodeValue(string name, CalendarParameterList parameters, string raw)
		{
			try
			{
				if (s_dateTimeNames.Contains(name))
					return ParseDateTime(raw, parameters.Get("TZID"));
				if (s_intNames.Contains(name))
					return int.Parse(raw.Trim(), CultureInfo.InvariantCulture);
				if (name == "DURATION")
					return ParseDuration(raw);
				if (name == "RRULE")
					return new RecurrencePattern(raw);
			}
			catch (Exception)
			{
				return raw;
			}
			if (s_rawNames.Contains(name))
				return raw;
			return Unescape(raw);
		}

		internal static void CopyParameters(CalendarParameterList from, CalendarParameterList to)
		{
			foreach (KeyValuePair<string, string> p in from)
				to.Add(p.Key, p.Value);
		}

		/// <summary>A date (yyyyMMdd) or date-time (yyyyMMddTHHmmss, Z for UTC) in the given zone.</summary>
		internal static IDateTime ParseDateTime(string raw, string tzid)
		{
			raw = raw.Trim();
			iCalDateTime dt;
			if (raw.Length == 8)
			{
				dt = new iCalDateTime(DateTime.ParseExact(raw, "yyyyMMdd", CultureInfo.InvariantCulture));
				dt.HasTime = false;
				return dt;
			}
			bool utc = raw.EndsWith("Z", StringComparison.OrdinalIgnoreCase);
			if (utc)
				raw = raw.Substring(0, raw.Length - 1);
			DateTime value = DateTime.ParseExact(raw, new[] { "yyyyMMdd'T'HHmmss", "yyyyMMdd'T'HHmm" },
				CultureInfo.InvariantCulture, DateTimeStyles.None);
			dt = new iCalDateTime(DateTime.SpecifyKind(value, utc ? DateTimeKind.Utc : DateTimeKind.Unspecified));
			dt.HasTime = true;
			dt.IsUniversalTime = utc;
			if (!utc)
				dt.TZID = tzid;
			return dt;
		}

		internal static string FormatDateTime(IDateTime dt)
		{
			if (!dt.HasTime)
				return dt.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
			string s = dt.Value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
			return dt.IsUniversalTime ? s + "Z" : s;
		}

		/// <summary>An RFC 5545 duration such as -PT15M, P1D or P1W.</summary>
		internal static TimeSpan ParseDuration(string raw)
		{
			raw = raw.Trim().ToUpperInvariant();
			int sign = 1;
			int i = 0;
			if (raw[i] == '+' || raw[i] == '-')
			{
				if (raw[i] == '-')
					sign = -1;
				i++;
			}
			if (raw[i] != 'P')
				throw new FormatException("Not a duration: " + raw);
			i++;
			TimeSpan total = TimeSpan.Zero;
			int number = 0;
			for (; i < raw.Length; i++)
			{
				char ch = raw[i];
				if (char.IsDigit(ch))
				{
					number = number * 10 + (ch - '0');
					continue;
				}
				switch (ch)
				{
					case 'W': total += TimeSpan.FromDays(7 * number); break;
					case 'D': total += TimeSpan.FromDays(number); break;
					case 'H': total += TimeSpan.FromHours(number); break;
					case 'M': total += TimeSpan.FromMinutes(number); break;
					case 'S': total += TimeSpan.FromSeconds(number); break;
				}
				number = 0;
			}
			return sign < 0 ? -total : total;
		}

		internal static string FormatDuration(TimeSpan span)
		{
			StringBuilder sb = new StringBuilder();
			if (span < TimeSpan.Zero)
			{
				sb.Append('-');
				span = span.Negate();
			}
			sb.Append('P');
			if (span.Days > 0 && span.Days % 7 == 0 && span.Hours == 0 && span.Minutes == 0 && span.Seconds == 0)
				return sb.Append(span.Days / 7).Append('W').ToString();
			if (span.Days > 0)
				sb.Append(span.Days).Append('D');
			if (span.Hours > 0 || span.Minutes > 0 || span.Seconds > 0 || span.Days == 0)
			{
				sb.Append('T');
				if (span.Hours > 0)
					sb.Append(span.Hours).Append('H');
				if (span.Minutes > 0)
					sb.Append(span.Minutes).Append('M');
				if (span.Seconds > 0 || (span.Hours == 0 && span.Minutes == 0))
					sb.Append(span.Seconds).Append('S');
			}
			return sb.ToString();
		}

		/// <summary>A calendar address; a plain e-mail address gets the mailto: scheme.</summary>
		internal static Uri ParseUri(string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;
			value = value.Trim();
			if (value.IndexOf(':') < 0 && value.IndexOf('@') > 0)
				value = "mailto:" + value;
			Uri uri;
			return Uri.TryCreate(value, UriKind.Absolute, out uri) ? uri : null;
		}

		internal static PeriodList ParsePeriodList(string raw, CalendarParameterList parameters)
		{
			PeriodList list = new PeriodList();
			list.TZID = parameters.Get("TZID");
			foreach (string item in raw.Split(','))
			{
				if (item.Trim().Length == 0)
					continue;
				int slash = item.IndexOf('/');
				if (slash < 0)
				{
					list.Add(new Period(ParseDateTime(item, list.TZID)));
					continue;
				}
				IDateTime start = ParseDateTime(item.Substring(0, slash), list.TZID);
				string rest = item.Substring(slash + 1).Trim();
				if (rest.StartsWith("P") || rest.StartsWith("-P") || rest.StartsWith("+P"))
					list.Add(new Period(start, ParseDuration(rest)));
				else
					list.Add(new Period(start, ParseDateTime(rest, list.TZID)));
			}
			return list;
		}

		/// <summary>Splits a comma-separated text list at commas that are not escaped.</summary>
		internal static List<string> SplitList(string raw)
		{
			List<string> items = new List<string>();
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < raw.Length; i++)
			{
				if (raw[i] == '\\' && i + 1 < raw.Length)
				{
					sb.Append(raw[i]).Append(raw[i + 1]);
					i++;
				}
				else if (raw[i] == ',')
				{
					items.Add(sb.ToString());
					sb.Length = 0;
				}
				else
					sb.Append(raw[i]);
			}
			items.Add(sb.ToString());
			return items;
		}

		internal static string Unescape(string raw)
		{
			if (raw.IndexOf('\\') < 0)
				return raw;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < raw.Length; i++)
			{
				char ch = raw[i];
				if (ch == '\\' && i + 1 < raw.Length)
				{
					char next = raw[++i];
					sb.Append(next == 'n' || next == 'N' ? '\n' : next);
				}
				else
					sb.Append(ch);
			}
			return sb.ToString();
		}

		#endregion

		#region Writing

		internal static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
				.Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
		}

		internal static ICalendarProperty PersonProperty(string name, Uri value, CalendarParameterList parameters)
		{
			CalendarProperty p = new CalendarProperty(name, new RawValue(value.ToString()));
			CopyParameters(parameters, p.Parameters);
			return p;
		}

		internal static ICalendarProperty PeriodListProperty(string name, IPeriodList list)
		{
			List<string> values = new List<string>();
			string tzid = list.TZID;
			bool dateOnly = true;
			// Only each period's start is written, so any end or duration read by ParsePeriodList
			// or set by a caller is dropped, and a written RDATE or EXDATE period reads back as a
			// single date-time. The library's period serializer writes such a period as start/end
			// or start/duration.
			foreach (IPeriod p in list)
			{
				if (p.StartTime == null)
					continue;
				if (tzid == null && !p.StartTime.IsUniversalTime)
					tzid = p.StartTime.TZID;
				if (p.StartTime.HasTime)
					dateOnly = false;
				values.Add(FormatDateTime(p.StartTime));
			}
			CalendarProperty prop = new CalendarProperty(name, new RawValue(string.Join(",", values.ToArray())));
			if (dateOnly && values.Count > 0)
				prop.Parameters.Add("VALUE", "DATE");
			else if (tzid != null)
				prop.Parameters.Add("TZID", tzid);
			return prop;
		}

		/// <summary>Writes a component and everything in it.</summary>
		public static void Write(TextWriter writer, CalendarComponent component)
		{
			component.PrepareForWriting();
			WriteLine(writer, "BEGIN:" + component.Name);
			List<ICalendarProperty> props = new List<ICalendarProperty>(component.Properties);
			if (component is iCalendar)
			{
				// VERSION and PRODID come first.
				props.Sort((a, b) => Rank(a.Name).CompareTo(Rank(b.Name)));
			}
			foreach (ICalendarProperty p in props)
				WriteProperty(writer, p);
			foreach (ICalendarProperty p in component.ExtraProperties())
				WriteProperty(writer, p);
			foreach (CalendarComponent child in component.Components())
				Write(writer, child);
			WriteLine(writer, "END:" + component.Name);
		}

		private static int Rank(string name)
		{
			return name == "VERSION" ? 0 : name == "PRODID" ? 1 : 2;
		}

		private static void WriteProperty(TextWriter writer, ICalendarProperty p)
		{
			if (p.Value == null)
				return;
			CalendarParameterList parameters = new CalendarParameterList();
			CopyParameters(p.Parameters, parameters);
			string value;
			object v = p.Value;
			if (v is IDateTime)
			{
				IDateTime dt = (IDateTime)v;
				parameters.Remove("TZID");
				parameters.Remove("VALUE");
				if (!dt.HasTime)
					parameters.Add("VALUE", "DATE");
				else if (!dt.IsUniversalTime && dt.TZID != null)
					parameters.Add("TZID", dt.TZID);
				value = FormatDateTime(dt);
			}
			else if (v is TimeSpan)
				value = FormatDuration((TimeSpan)v);
			else if (v is int)
				value = ((int)v).ToString(CultureInfo.InvariantCulture);
			else if (v is RawValue || v is RecurrencePattern || v is UTCOffset || v is Uri)
				value = v.ToString();
			else if (v is string)
				value = s_rawNames.Contains(p.Name) ? (string)v : Escape((string)v);
			else if (v is IEnumerable)
			{
				List<string> items = new List<string>();
				foreach (object o in (IEnumerable)v)
					items.Add(Escape(Convert.ToString(o, CultureInfo.InvariantCulture)));
				value = string.Join(",", items.ToArray());
			}
			else
				value = Escape(Convert.ToString(v, CultureInfo.InvariantCulture));

			StringBuilder sb = new StringBuilder(p.Name);
			foreach (KeyValuePair<string, string> param in parameters)
			{
				string pv = param.Value ?? "";
				if (pv.IndexOfAny(new[] { ':', ';', ',' }) >= 0)
					pv = "\"" + pv + "\"";
				sb.Append(';').Append(param.Key).Append('=').Append(pv);
			}
			sb.Append(':').Append(value);
			WriteLine(writer, sb.ToString());
		}

		/// <summary>Writes a content line folded at 75 octets, ending in CRLF.</summary>
		private static void WriteLine(TextWriter writer, string line)
		{
			int octets = 0;
			StringBuilder sb = new StringBuilder();
			foreach (char ch in line)
			{
				int size = Encoding.UTF8.GetByteCount(new[] { ch });
				if (char.IsLowSurrogate(ch))
					size = 2;
				else if (char.IsHighSurrogate(ch))
					size = 2;
				if (octets + size > 75 && !char.IsLowSurrogate(ch))
				{
					sb.Append("\r\n ");
					octets = 1;
				}
				sb.Append(ch);
				octets += size;
			}
			writer.Write(sb.ToString());
			writer.Write("\r\n");
		}

		#endregion
	}
}
