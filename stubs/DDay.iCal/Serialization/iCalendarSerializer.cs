// Stand-in for the DDay.iCal library (iCalendar reading and writing): the serializer that turns calendars into text and back.
using System;
using System.IO;
using System.Text;

namespace DDay.iCal.Serialization
{
	/// <summary>Something that writes an object as text and reads it back.</summary>
	public interface IStringSerializer
	{
		string SerializeToString(object obj);
		object Deserialize(TextReader reader);
	}
}

namespace DDay.iCal.Serialization.iCalendar
{
	/// <summary>Writes a calendar as iCalendar text (RFC 5545) and reads calendars from it.</summary>
	public class iCalendarSerializer : DDay.iCal.Serialization.IStringSerializer
	{
		private readonly IICalendar m_calendar;

		public iCalendarSerializer() { }

		public iCalendarSerializer(IICalendar calendar)
		{
			m_calendar = calendar;
		}

		/// <summary>The text of the calendar given to the constructor.</summary>
		public string SerializeToString()
		{
			return SerializeToString(m_calendar);
		}

		/// <summary>The text of a calendar (or of a single component).</summary>
		public string SerializeToString(object obj)
		{
			CalendarComponent component = obj as CalendarComponent;
			if (component == null)
				throw new ArgumentException("Only calendars and calendar components can be serialized.", "obj");
			using (StringWriter sw = new StringWriter())
			{
				CalendarText.Write(sw, component);
				return sw.ToString();
			}
		}

		/// <summary>Writes the calendar given to the constructor to a file (UTF-8).</summary>
		public void Serialize(string filename)
		{
			using (StreamWriter sw = new StreamWriter(filename, false, new UTF8Encoding(false)))
				sw.Write(SerializeToString());
		}

		/// <summary>Writes a calendar to a stream in the given encoding; the stream is left open.</summary>
		public void Serialize(object obj, Stream stream, Encoding encoding)
		{
			byte[] bytes = encoding.GetBytes(SerializeToString(obj));
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}

		/// <summary>Reads every calendar in the text; the result is an IICalendarCollection.</summary>
		public object Deserialize(TextReader reader)
		{
			return CalendarText.Parse(reader);
		}

		public object Deserialize(Stream stream, Encoding encoding)
		{
			return CalendarText.Parse(new StreamReader(stream, encoding));
		}
	}
}
