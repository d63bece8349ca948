// Stand-in for the DDay.iCal library (iCalendar reading and writing): components (VEVENT, VTODO, VJOURNAL, VALARM) and their people.
using System;
using System.Collections.Generic;

namespace DDay.iCal
{
	/// <summary>Status of a VEVENT.</summary>
	public enum EventStatus { Tentative, Confirmed, Cancelled }

	/// <summary>Status of a VTODO.</summary>
	public enum TodoStatus { NeedsAction, Completed, InProcess, Cancelled }

	/// <summary>Status of a VJOURNAL.</summary>
	public enum JournalStatus { Draft, Final, Cancelled }

	/// <summary>What an alarm does when it fires.</summary>
	public enum AlarmAction { Audio, Display, Email, Procedure }

	/// <summary>
	/// A BEGIN:NAME ... END:NAME block: its properties in order and its nested components.
	/// </summary>
	public class CalendarComponent
	{
		private readonly CalendarPropertyList m_properties = new CalendarPropertyList();
		private readonly List<CalendarComponent> m_children = new List<CalendarComponent>();

		public CalendarComponent() { }
		public CalendarComponent(string name) { Name = name; }

		/// <summary>The component name, e.g. VEVENT.</summary>
		public string Name { get; set; }

		public CalendarPropertyList Properties { get { return m_properties; } }

		/// <summary>Nested components other than the typed ones (events, alarms, time zones).</summary>
		public IList<CalendarComponent> Children { get { return m_children; } }

		/// <summary>Adds a property with a text value (a repeat of the name adds another property).</summary>
		public void AddProperty(string name, string value)
		{
			m_properties.Add(new CalendarProperty(name.ToUpperInvariant(), value));
		}

		public void AddProperty(ICalendarProperty property)
		{
			m_properties.Add(property);
		}

		/// <summary>Takes one property read from a file; returns false to keep it in Properties.</summary>
		internal virtual bool ReadProperty(string name, CalendarParameterList parameters, string raw)
		{
			return false;
		}

		/// <summary>Properties kept outside Properties (people, categories, rules), as they are written.</summary>
		internal virtual IEnumerable<ICalendarProperty> ExtraProperties()
		{
			yield break;
		}

		/// <summary>Takes a nested component read from a file.</summary>
		internal virtual void AddComponent(CalendarComponent child)
		{
			m_children.Add(child);
		}

		/// <summary>Nested components, as they are written.</summary>
		internal virtual IEnumerable<CalendarComponent> Components()
		{
			return m_children;
		}

		/// <summary>Called before writing; fills properties that the format requires.</summary>
		internal virtual void PrepareForWriting() { }
	}

	/// <summary>A component with a UID: the common part of VEVENT, VTODO and VJOURNAL.</summary>
	public class UniqueComponent : CalendarComponent
	{
		private readonly List<IAttendee> m_attendees = new List<IAttendee>();
		private readonly List<string> m_categories = new List<string>();
		private readonly List<IRecurrencePattern> m_rules = new List<IRecurrencePattern>();
		private readonly List<IPeriodList> m_exceptionDates = new List<IPeriodList>();
		private readonly List<IPeriodList> m_recurrenceDates = new List<IPeriodList>();

		public UniqueComponent() { }
		public UniqueComponent(string name) : base(name) { }

		public string UID
		{
			get { return Properties.Get("UID") as string; }
			set { Properties.Set("UID", value); }
		}

		public string Summary
		{
			get { return Properties.Get("SUMMARY") as string; }
			set { Properties.Set("SUMMARY", value); }
		}

		public string Description
		{
			get { return Properties.Get("DESCRIPTION") as string; }
			set { Properties.Set("DESCRIPTION", value); }
		}

		public int Sequence
		{
			get { return GetInt("SEQUENCE"); }
			set { Properties.Set("SEQUENCE", value); }
		}

		/// <summary>PRIORITY, 0 (undefined) when absent.</summary>
		public int Priority
		{
			get { return GetInt("PRIORITY"); }
			set { Properties.Set("PRIORITY", value); }
		}

		public IDateTime DTStamp
		{
			get { return Properties.Get("DTSTAMP") as IDateTime; }
			set { Properties.Set("DTSTAMP", value); }
		}

		public IDateTime LastModified
		{
			get { return Properties.Get("LAST-MODIFIED") as IDateTime; }
			set { Properties.Set("LAST-MODIFIED", value); }
		}

		public IDateTime Start
		{
			get { return Properties.Get("DTSTART") as IDateTime; }
			set { Properties.Set("DTSTART", value); }
		}

		/// <summary>RECURRENCE-ID: the original start of the occurrence that this component changes.</summary>
		public IDateTime RecurrenceID
		{
			get { return Properties.Get("RECURRENCE-ID") as IDateTime; }
			set { Properties.Set("RECURRENCE-ID", value); }
		}

		public IOrganizer Organizer { get; set; }
		public IList<IAttendee> Attendees { get { return m_attendees; } }
		public IList<string> Categories { get { return m_categories; } }
		public IList<IRecurrencePattern> RecurrenceRules { get { return m_rules; } }
		public IList<IPeriodList> ExceptionDates { get { return m_exceptionDates; } }
		public IList<IPeriodList> RecurrenceDates { get { return m_recurrenceDates; } }

		protected int GetInt(string name)
		{
			object v = Properties.Get(name);
			return v is int ? (int)v : 0;
		}

		internal override bool ReadProperty(string name, CalendarParameterList parameters, string raw)
		{
			switch (name)
			{
				case "ATTENDEE":
					Attendee a = new Attendee(CalendarText.ParseUri(raw));
					CalendarText.CopyParameters(parameters, a.Parameters);
					m_attendees.Add(a);
					return true;
				case "ORGANIZER":
					Organizer o = new Organizer(CalendarText.ParseUri(raw));
					CalendarText.CopyParameters(parameters, o.Parameters);
					Organizer = o;
					return true;
				case "CATEGORIES":
					foreach (string c in CalendarText.SplitList(raw))
						m_categories.Add(CalendarText.Unescape(c));
					return true;
				case "RRULE":
					m_rules.Add(new RecurrencePattern(raw));
					return true;
				case "EXDATE":
					m_exceptionDates.Add(CalendarText.ParsePeriodList(raw, parameters));
					return true;
				case "RDATE":
					m_recurrenceDates.Add(CalendarText.ParsePeriodList(raw, parameters));
					return true;
			}
			return false;
		}

		internal override IEnumerable<ICalendarProperty> ExtraProperties()
		{
			if (Organizer != null && Organizer.Value != null)
				yield return CalendarText.PersonProperty("ORGANIZER", Organizer.Value, Organizer.Parameters);
			foreach (IAttendee a in m_attendees)
				if (a.Value != null)
					yield return CalendarText.PersonProperty("ATTENDEE", a.Value, a.Parameters);
			if (m_categories.Count > 0)
				yield return new CalendarProperty("CATEGORIES", m_categories);
			foreach (IRecurrencePattern r in m_rules)
				yield return new CalendarProperty("RRULE", r);
			foreach (IPeriodList p in m_recurrenceDates)
				yield return CalendarText.PeriodListProperty("RDATE", p);
			foreach (IPeriodList p in m_exceptionDates)
				yield return CalendarText.PeriodListProperty("EXDATE", p);
		}

		internal override void PrepareForWriting()
		{
			if (string.IsNullOrEmpty(UID))
				UID = Guid.NewGuid().ToString();
			if (DTStamp == null)
				Properties.Set("DTSTAMP", new iCalDateTime(DateTime.UtcNow) { HasTime = true });
		}
	}

	/// <summary>A component that can hold alarms (VEVENT, VTODO).</summary>
	public class AlarmComponent : UniqueComponent
	{
		private readonly List<IAlarm> m_alarms = new List<IAlarm>();

		public AlarmComponent() { }
		public AlarmComponent(string name) : base(name) { }

		public IList<IAlarm> Alarms { get { return m_alarms; } }

		internal override void AddComponent(CalendarComponent child)
		{
			if (child is IAlarm)
				m_alarms.Add((IAlarm)child);
			else
				base.AddComponent(child);
		}

		internal override IEnumerable<CalendarComponent> Components()
		{
			foreach (CalendarComponent c in base.Components())
				yield return c;
			foreach (IAlarm a in m_alarms)
				if (a is CalendarComponent)
					yield return (CalendarComponent)a;
		}
	}

	/// <summary>A VEVENT.</summary>
	public class Event : AlarmComponent
	{
		public Event() : base("VEVENT") { }

		public IDateTime End
		{
			get { return Properties.Get("DTEND") as IDateTime; }
			set { Properties.Set("DTEND", value); }
		}

		/// <summary>
		/// DURATION when given; else the span from start to end; else one day for a date-only start.
		/// </summary>
		public TimeSpan Duration
		{
			get
			{
				object d = Properties.Get("DURATION");
				if (d is TimeSpan)
					return (TimeSpan)d;
				if (Start != null && End != null)
				{
					if (Start.HasTime && End.HasTime)
						return End.UTC - Start.UTC;
					return End.Value - Start.Value;
				}
				if (Start != null && !Start.HasTime)
					return TimeSpan.FromDays(1);
				return TimeSpan.Zero;
			}
			set { Properties.Set("DURATION", value); }
		}

		/// <summary>
		/// True when the start is a date without time. Setting it turns the time part of start and end
		/// off or on; an all-day event whose end is on its start day ends the next day.
		/// </summary>
		public bool IsAllDay
		{
			get { return Start != null && !Start.HasTime; }
			set
			{
				if (Start != null)
					Start.HasTime = !value;
				if (End != null)
					End.HasTime = !value;
				if (value && Start != null && End != null && Start.Date == End.Date)
					End = new iCalDateTime(Start.Date.AddDays(1));
			}
		}

		public string Location
		{
			get { return Properties.Get("LOCATION") as string; }
			set { Properties.Set("LOCATION", value); }
		}

		/// <summary>STATUS; Confirmed when absent.</summary>
		public EventStatus Status
		{
			get
			{
				string s = Properties.Get("STATUS") as string;
				if (s == null)
					return EventStatus.Confirmed;
				return (EventStatus)Enum.Parse(typeof(EventStatus), s, true);
			}
			set { Properties.Set("STATUS", value.ToString().ToUpperInvariant()); }
		}
	}

	/// <summary>A VTODO.</summary>
	public class Todo : AlarmComponent
	{
		public Todo() : base("VTODO") { }

		public IDateTime Due
		{
			get { return Properties.Get("DUE") as IDateTime; }
			set { Properties.Set("DUE", value); }
		}

		public IDateTime Completed
		{
			get { return Properties.Get("COMPLETED") as IDateTime; }
			set { Properties.Set("COMPLETED", value); }
		}

		public int PercentComplete
		{
			get { return GetInt("PERCENT-COMPLETE"); }
			set { Properties.Set("PERCENT-COMPLETE", value); }
		}

		/// <summary>STATUS; NeedsAction when absent.</summary>
		public TodoStatus Status
		{
			get
			{
				string s = Properties.Get("STATUS") as string;
				if (s == null)
					return TodoStatus.NeedsAction;
				return (TodoStatus)Enum.Parse(typeof(TodoStatus), s.Replace("-", ""), true);
			}
			set
			{
				string s = value == TodoStatus.NeedsAction ? "NEEDS-ACTION" :
					value == TodoStatus.InProcess ? "IN-PROCESS" : value.ToString().ToUpperInvariant();
				Properties.Set("STATUS", s);
			}
		}
	}

	/// <summary>A VJOURNAL.</summary>
	public class Journal : UniqueComponent
	{
		public Journal() : base("VJOURNAL") { }

		/// <summary>STATUS; Final when absent.</summary>
		public JournalStatus Status
		{
			get
			{
				string s = Properties.Get("STATUS") as string;
				if (s == null)
					return JournalStatus.Final;
				return (JournalStatus)Enum.Parse(typeof(JournalStatus), s, true);
			}
			set { Properties.Set("STATUS", value.ToString().ToUpperInvariant()); }
		}
	}

	/// <summary>When an alarm fires: a span relative to the start (or end), or a fixed time.</summary>
	public interface ITrigger
	{
		TimeSpan? Duration { get; set; }
		IDateTime DateTime { get; set; }
		/// <summary>START or END.</summary>
		string Related { get; set; }
	}

	public class Trigger : ITrigger
	{
		public Trigger() { Related = "START"; }
		public Trigger(TimeSpan duration) : this() { Duration = duration; }
		public Trigger(IDateTime dateTime) : this() { DateTime = dateTime; }

		public TimeSpan? Duration { get; set; }
		public IDateTime DateTime { get; set; }
		public string Related { get; set; }
	}

	/// <summary>A VALARM.</summary>
	public interface IAlarm
	{
		AlarmAction Action { get; set; }
		ITrigger Trigger { get; set; }
		string Description { get; set; }
		string Summary { get; set; }
		CalendarPropertyList Properties { get; }
	}

	public class Alarm : CalendarComponent, IAlarm
	{
		public Alarm() : base("VALARM") { Action = AlarmAction.Display; }

		public AlarmAction Action { get; set; }
		public ITrigger Trigger { get; set; }

		public string Description
		{
			get { return Properties.Get("DESCRIPTION") as string; }
			set { Properties.Set("DESCRIPTION", value); }
		}

		public string Summary
		{
			get { return Properties.Get("SUMMARY") as string; }
			set { Properties.Set("SUMMARY", value); }
		}

		internal override bool ReadProperty(string name, CalendarParameterList parameters, string raw)
		{
			switch (name)
			{
				case "ACTION":
					AlarmAction a;
					if (Enum.TryParse(raw.Trim(), true, out a))
						Action = a;
					return true;
				case "TRIGGER":
					Trigger t = new Trigger();
					if (string.Equals(parameters.Get("VALUE"), "DATE-TIME", StringComparison.OrdinalIgnoreCase))
						t.DateTime = CalendarText.ParseDateTime(raw, parameters.Get("TZID"));
					else
						t.Duration = CalendarText.ParseDuration(raw);
					if (parameters.ContainsKey("RELATED"))
						t.Related = parameters.Get("RELATED").ToUpperInvariant();
					Trigger = t;
					return true;
			}
			return false;
		}

		internal override IEnumerable<ICalendarProperty> ExtraProperties()
		{
			yield return new CalendarProperty("ACTION", new RawValue(Action.ToString().ToUpperInvariant()));
			if (Trigger != null)
			{
				CalendarProperty p;
				if (Trigger.Duration.HasValue)
				{
					p = new CalendarProperty("TRIGGER", Trigger.Duration.Value);
					if (Trigger.Related == "END")
						p.Parameters.Add("RELATED", "END");
				}
				else
				{
					IDateTime dt = Trigger.DateTime;
					p = new CalendarProperty("TRIGGER", new RawValue(CalendarText.FormatDateTime(
						new iCalDateTime(dt.UTC) { HasTime = true, IsUniversalTime = true })));
					p.Parameters.Add("VALUE", "DATE-TIME");
				}
				yield return p;
			}
		}

		internal override void PrepareForWriting()
		{
			if (Action == AlarmAction.Display && Description == null)
				Description = "Reminder";
		}
	}

	/// <summary>An attendee: a calendar address (mailto:) with parameters such as CN, ROLE, PARTSTAT, RSVP.</summary>
	public interface IAttendee
	{
		Uri Value { get; set; }
		CalendarParameterList Parameters { get; }
		/// <summary>The CN parameter, or null.</summary>
		string CommonName { get; set; }
		string Role { get; set; }
		string ParticipationStatus { get; set; }
	}

	public class Attendee : IAttendee
	{
		private readonly CalendarParameterList m_parameters = new CalendarParameterList();

		public Attendee() { }
		public Attendee(Uri value) { Value = value; }
		public Attendee(string value) { Value = CalendarText.ParseUri(value); }

		public Uri Value { get; set; }
		public CalendarParameterList Parameters { get { return m_parameters; } }

		public string CommonName
		{
			get { return m_parameters.Get("CN"); }
			set { m_parameters.Set("CN", value); }
		}

		public string Role
		{
			get { return m_parameters.Get("ROLE"); }
			set { m_parameters.Set("ROLE", value); }
		}

		public string ParticipationStatus
		{
			get { return m_parameters.Get("PARTSTAT"); }
			set { m_parameters.Set("PARTSTAT", value); }
		}
	}

	/// <summary>The organizer: a calendar address with parameters such as CN.</summary>
	public interface IOrganizer
	{
		Uri Value { get; set; }
		CalendarParameterList Parameters { get; }
		string CommonName { get; set; }
	}

	public class Organizer : IOrganizer
	{
		private readonly CalendarParameterList m_parameters = new CalendarParameterList();

		public Organizer() { }
		public Organizer(Uri value) { Value = value; }
		/// <summary>From an address; a plain e-mail address gets the mailto: scheme.</summary>
		public Organizer(string value) { Value = CalendarText.ParseUri(value); }

		public Uri Value { get; set; }
		public CalendarParameterList Parameters { get { return m_parameters; } }

		public string CommonName
		{
			get { return m_parameters.Get("CN"); }
			set { m_parameters.Set("CN", value); }
		}
	}
}
