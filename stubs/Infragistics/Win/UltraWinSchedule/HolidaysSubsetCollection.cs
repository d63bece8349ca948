// Stand-in for the missing rest of the control library: the holidays of a calendar info within a range.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The holidays of a calendar info that fall within a range.</summary>
	public class HolidaysSubsetCollection : SubObjectsCollectionBase, IEnumerable<Holiday>
	{
		private UltraCalendarInfo calendarInfo;

		internal HolidaysSubsetCollection( UltraCalendarInfo calendarInfo, DateTime startDateTime, DateTime endDateTime )
		{
			this.calendarInfo = calendarInfo;
			if ( calendarInfo == null )
				return;
			HolidaysCollection holidays = calendarInfo.Holidays;
			for ( int i = 0; i < holidays.Count; i++ )
			{
				Holiday holiday = holidays[ i ];
				if ( holiday.StartDate <= endDateTime && holiday.EndDate >= startDateTime.Date )
					this.List.Add( holiday );
			}
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>The item at the index.</summary>
		public Holiday this[ int index ]
		{
			get { return (Holiday)this.GetItem( index ); }
		}

		/// <summary>Read-only.</summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		IEnumerator<Holiday> IEnumerable<Holiday>.GetEnumerator()
		{
			foreach ( Holiday item in this.List.ToArray() )
				yield return item;
		}
	}
}
