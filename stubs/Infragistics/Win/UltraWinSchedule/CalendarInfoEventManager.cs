// Stand-in for the missing rest of the control library: turns the calendar info's events on and off.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Turns the calendar info's events on and off, and counts the events in progress.</summary>
	public class CalendarInfoEventManager
	{
		private UltraCalendarInfo calendarInfo;
		private bool allEventsEnabled = true;
		private Dictionary<CalendarInfoEventIds, bool> disabled = new Dictionary<CalendarInfoEventIds, bool>();
		private Dictionary<CalendarInfoEventIds, int> inProgress = new Dictionary<CalendarInfoEventIds, int>();

		internal CalendarInfoEventManager( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>Whether events are raised at all.</summary>
		public bool AllEventsEnabled
		{
			get { return this.allEventsEnabled; }
			set { this.allEventsEnabled = value; }
		}

		/// <summary>Turns a group of events on or off.</summary>
		public void SetEnabled( CalendarInfoEventGroups group, bool enabled )
		{
			if ( group == CalendarInfoEventGroups.AllEvents )
				this.allEventsEnabled = enabled;
		}

		/// <summary>Turns an event on or off.</summary>
		public void SetEnabled( CalendarInfoEventIds eventId, bool enabled )
		{
			this.disabled[ eventId ] = !enabled;
		}

		/// <summary>Whether an event is on.</summary>
		public bool IsEnabled( CalendarInfoEventIds eventId )
		{
			bool off;
			return this.allEventsEnabled && !( this.disabled.TryGetValue( eventId, out off ) && off );
		}

		/// <summary>Whether an event is being raised.</summary>
		public bool InProgress( CalendarInfoEventIds eventId )
		{
			int n;
			return this.inProgress.TryGetValue( eventId, out n ) && n > 0;
		}

		internal bool CanFireEvent( CalendarInfoEventIds eventId )
		{
			return this.IsEnabled( eventId );
		}

		internal void IncrementInProgress( CalendarInfoEventIds eventId )
		{
			int n;
			this.inProgress.TryGetValue( eventId, out n );
			this.inProgress[ eventId ] = n + 1;
		}

		internal void DecrementInProgress( CalendarInfoEventIds eventId )
		{
			int n;
			this.inProgress.TryGetValue( eventId, out n );
			this.inProgress[ eventId ] = Math.Max( 0, n - 1 );
		}
	}
}
