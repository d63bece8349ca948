// Stand-in for the DDay.iCal library (iCalendar reading and writing): the calendar (VCALENDAR) and loading files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DDay.iCal
{
	/// <summary>A VCALENDAR: its properties, time zones, events, to-dos and journals.</summary>
	public interface IICalendar : IDisposable
	{
		string Method { get; set; }
		string ProductID { get; set; }
		string Version { get; set; }
		CalendarPropertyList Properties { get; }
		IList<Event> Events { get; }
		IList<Todo> Todos { get; }
		IList<Journal> Journals { get; }
		IList<ITimeZone> TimeZones { get; }
		void AddProperty(string name, string value);
		T Create<T>() where T : CalendarComponent, new();
	}

	/// <summary>The calendars read from one file.</summary>
	public interface IICalendarCollection : IList<IICalendar>
	{
	}

	public class iCalendarCollection : List<IICalendar>, IICalendarCollection
	{
	}

	public class iCalendar : CalendarComponent, IICalendar
	{
		private readonly List<Event> m_events = new List<Event>();
		private readonly List<Todo> m_todos = new List<Todo>();
		private readonly List<Journal> m_journals = new List<Journal>();
		private readonly List<ITimeZone> m_timeZones = new List<ITimeZone>();

		public iCalendar() : base("VCALENDAR") { }

		public string Method
		{
			get { return Properties.Get("METHOD") as string; }
			set { Properties.Set("METHOD", value); }
		}

		public string ProductID
		{
			get { return Properties.Get("PRODID") as string; }
			set { Properties.Set("PRODID", value); }
		}

		public string Version
		{
			get { return Properties.Get("VERSION") as string; }
			set { Properties.Set("VERSION", value); }
		}

		public IList<Event> Events { get { return m_events; } }
		public IList<Todo> Todos { get { return m_todos; } }
		public IList<Journal> Journals { get { return m_journals; } }
		public IList<ITimeZone> TimeZones { get { return m_timeZones; } }

		/// <summary>Creates a component of the given kind and adds it to this calendar.</summary>
		public T Create<T>() where T : CalendarComponent, new()
		{
			T item = new T();
			AddComponent(item);
			return item;
		}

		/// <summary>Adds the machine's time zone as a VTIMEZONE (once) and returns it.</summary>
		public ITimeZone AddLocalTimeZone()
		{
			return AddTimeZone(TimeZoneInfo.Local);
		}

		/// <summary>Adds a system time zone as a VTIMEZONE (once per TZID) and returns it.</summary>
		public ITimeZone AddTimeZone(TimeZoneInfo zone)
		{
			foreach (ITimeZone tz in m_timeZones)
				if (tz.TZID == zone.Id)
					return tz;
			iCalTimeZone added = iCalTimeZone.FromSystemTimeZone(zone);
			m_timeZones.Add(added);
			return added;
		}

		/// <summary>The VTIMEZONE with the given TZID, or null.</summary>
		public ITimeZone GetTimeZone(string tzid)
		{
			foreach (ITimeZone tz in m_timeZones)
				if (tz.TZID == tzid)
					return tz;
			return null;
		}

		internal override void AddComponent(CalendarComponent child)
		{
			if (child is Event)
				m_events.Add((Event)child);
			else if (child is Todo)
				m_todos.Add((Todo)child);
			else if (child is Journal)
				m_journals.Add((Journal)child);
			else if (child is ITimeZone)
				m_timeZones.Add((ITimeZone)child);
			else
				base.AddComponent(child);
		}

		internal override IEnumerable<CalendarComponent> Components()
		{
			foreach (ITimeZone tz in m_timeZones)
				if (tz is CalendarComponent)
					yield return (CalendarComponent)tz;
			foreach (Event e in m_events)
				yield return e;
			foreach (Todo t in m_todos)
				yield return t;
			foreach (Journal j in m_journals)
				yield return j;
			foreach (CalendarComponent c in base.Components())
				yield return c;
		}

		internal override void PrepareForWriting()
		{
			if (Version == null)
				Version = "2.0";
			if (ProductID == null)
				ProductID = "-//iCalendar stand-in//EN";
		}

		/// <summary>Reads every VCALENDAR of a file.</summary>
		public static IICalendarCollection LoadFromFile(string filepath)
		{
			using (StreamReader reader = new StreamReader(filepath, new UTF8Encoding(false), true))
				return CalendarText.Parse(reader);
		}

		public static IICalendarCollection LoadFromFile(string filepath, Encoding encoding)
		{
			using (StreamReader reader = new StreamReader(filepath, encoding, true))
				return CalendarText.Parse(reader);
		}

		public static IICalendarCollection LoadFromStream(Stream stream)
		{
			return CalendarText.Parse(new StreamReader(stream, new UTF8Encoding(false), true));
		}

		public static IICalendarCollection LoadFromStream(TextReader reader)
		{
			return CalendarText.Parse(reader);
		}

		public void Dispose()
		{
			m_events.Clear();
			m_todos.Clear();
			m_journals.Clear();
			m_timeZones.Clear();
			Children.Clear();
		}
	}
}
