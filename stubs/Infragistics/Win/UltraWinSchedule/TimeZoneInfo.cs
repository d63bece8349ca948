// Stand-in for the missing rest of the control library: a time zone the schedule controls show times in.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A time zone the schedule controls show times in (the day view's additional time zone, the timeline's intervals).</summary>
	public class TimeZoneInfo
	{
		private System.TimeZoneInfo zone;

		private TimeZoneInfo( System.TimeZoneInfo zone )
		{
			this.zone = zone;
		}

		/// <summary>The time zone of this computer.</summary>
		public static TimeZoneInfo CurrentTimeZone
		{
			get { return new TimeZoneInfo( System.TimeZoneInfo.Local ); }
		}

		/// <summary>The time zone with a standard name (or id), or null when none has it.</summary>
		public static TimeZoneInfo FromStandardName( string standardName, bool throwIfNotFound )
		{
			foreach ( System.TimeZoneInfo zone in System.TimeZoneInfo.GetSystemTimeZones() )
			{
				if ( zone.StandardName == standardName || zone.Id == standardName )
					return new TimeZoneInfo( zone );
			}
			if ( throwIfNotFound )
				throw new ArgumentException( "Unknown time zone: " + standardName, "standardName" );
			return null;
		}

		/// <summary>The offset from UTC now.</summary>
		public TimeSpan UtcOffset
		{
			get { return this.zone.GetUtcOffset( DateTime.Now ); }
		}

		/// <summary>The standard name.</summary>
		public string StandardName
		{
			get { return this.zone.StandardName; }
		}

		/// <summary>The display name.</summary>
		public string DisplayName
		{
			get { return this.zone.DisplayName; }
		}

		/// <summary>Returns the display name.</summary>
		/// <summary>A time in this zone: a UTC time (or, for another kind, a local time) converted to the zone.</summary>
		public DateTime ToLocalTime( DateTime time, DateTimeKind kind )
		{
			DateTime utc = kind == DateTimeKind.Utc
				? DateTime.SpecifyKind( time, DateTimeKind.Utc )
				: System.TimeZoneInfo.ConvertTimeToUtc( DateTime.SpecifyKind( time, DateTimeKind.Unspecified ), System.TimeZoneInfo.Local );
			return DateTime.SpecifyKind( System.TimeZoneInfo.ConvertTimeFromUtc( utc, this.zone ), DateTimeKind.Unspecified );
		}

		public override string ToString()
		{
			return this.zone.DisplayName;
		}
	}
}
