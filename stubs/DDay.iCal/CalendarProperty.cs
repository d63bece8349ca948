// Stand-in for the DDay.iCal library (iCalendar reading and writing): properties and their parameters.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DDay.iCal
{
	/// <summary>
	/// The parameters of one property or value (NAME=value pairs such as CN or ROLE), in the order added.
	/// </summary>
	public class CalendarParameterList : IEnumerable<KeyValuePair<string, string>>
	{
		private readonly List<KeyValuePair<string, string>> m_items = new List<KeyValuePair<string, string>>();

		/// <summary>Adds a parameter; an existing parameter of the same name is replaced.</summary>
		public void Add(string name, string value)
		{
			Remove(name);
			m_items.Add(new KeyValuePair<string, string>(name.ToUpperInvariant(), value));
		}

		/// <summary>Sets a parameter, as Add does.</summary>
		public void Set(string name, string value) { Add(name, value); }

		/// <summary>The value of the named parameter, or null when it is absent.</summary>
		public string Get(string name)
		{
			foreach (KeyValuePair<string, string> p in m_items)
				if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase))
					return p.Value;
			return null;
		}

		/// <summary>Whether the named parameter is present.</summary>
		public bool ContainsKey(string name) { return Get(name) != null; }

		/// <summary>Removes the named parameter; returns whether it was present.</summary>
		public bool Remove(string name)
		{
			return m_items.RemoveAll(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)) > 0;
		}

		/// <summary>The number of parameters.</summary>
		public int Count { get { return m_items.Count; } }

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return m_items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
	}

	/// <summary>One property of a calendar or component: its name, parameters and value.</summary>
	public interface ICalendarProperty
	{
		/// <summary>The property name, upper case (e.g. DTSTART or X-WR-CALNAME).</summary>
		string Name { get; set; }
		/// <summary>The value: a string, or a typed value (IDateTime, TimeSpan, int) for known properties.</summary>
		object Value { get; set; }
		/// <summary>The property's parameters.</summary>
		CalendarParameterList Parameters { get; }
	}

	/// <summary>A named property with a value and parameters.</summary>
	public class CalendarProperty : ICalendarProperty
	{
		private readonly CalendarParameterList m_parameters = new CalendarParameterList();

		public CalendarProperty() { }

		public CalendarProperty(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; set; }
		public object Value { get; set; }
		public CalendarParameterList Parameters { get { return m_parameters; } }

		public override string ToString() { return Name + ":" + Value; }
	}

	/// <summary>
	/// The properties of a calendar or component, in the order added. The indexer returns the first
	/// property of that name, or null when there is none.
	/// </summary>
	public class CalendarPropertyList : IEnumerable<ICalendarProperty>
	{
		private readonly List<ICalendarProperty> m_items = new List<ICalendarProperty>();

		public ICalendarProperty this[string name]
		{
			get
			{
				foreach (ICalendarProperty p in m_items)
					if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
						return p;
				return null;
			}
		}

		public bool ContainsKey(string name) { return this[name] != null; }

		public void Add(ICalendarProperty property) { m_items.Add(property); }

		/// <summary>Sets the value of the first property of that name, adding it when absent; a null value removes it.</summary>
		public void Set(string name, object value)
		{
			ICalendarProperty p = this[name];
			if (value == null)
			{
				if (p != null)
					m_items.Remove(p);
				return;
			}
			if (p == null)
				m_items.Add(new CalendarProperty(name, value));
			else
				p.Value = value;
		}

		/// <summary>The value of the first property of that name, or null.</summary>
		public object Get(string name)
		{
			ICalendarProperty p = this[name];
			return p == null ? null : p.Value;
		}

		public bool Remove(string name)
		{
			return m_items.RemoveAll(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) > 0;
		}

		public int Count { get { return m_items.Count; } }

		public IEnumerator<ICalendarProperty> GetEnumerator() { return m_items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
	}
}
