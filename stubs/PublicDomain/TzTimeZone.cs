// Stand-in for the PublicDomain utility library: its time zone class, as the program calls it.
using System;

namespace PublicDomain
{
	/// <summary>A time zone with its standard and daylight names.</summary>
	public class TzTimeZone
	{
		private readonly TimeZoneInfo m_zone;

		public TzTimeZone(TimeZoneInfo zone)
		{
			m_zone = zone;
		}

		/// <summary>The machine's current time zone.</summary>
		public static TzTimeZone CurrentTimeZone
		{
			get { return new TzTimeZone(TimeZoneInfo.Local); }
		}

		/// <summary>The zone's name: its id (e.g. Europe/Berlin) where the system gives one, else its standard name.</summary>
		public string StandardName
		{
			get { return string.IsNullOrEmpty(m_zone.Id) ? m_zone.StandardName : m_zone.Id; }
		}

		public string DaylightName
		{
			get { return m_zone.DaylightName; }
		}

		public TimeSpan GetUtcOffset(DateTime time)
		{
			return m_zone.GetUtcOffset(time);
		}
	}
}
