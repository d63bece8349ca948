// Stand-in for the missing rest of the control library: turns the events of a month or week view on and off and tracks those being raised.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Turns the events of a month or week view on and off and tracks those being raised.</summary>
	public class MonthViewSingleEventManager : EventManagerBase
	{
		internal MonthViewSingleEventManager()
			: base( Enum.GetValues( typeof( UltraMonthViewSingleEventIds ) ).Length )
		{
		}

		/// <summary>Whether an event is on.</summary>
		public bool IsEnabled( UltraMonthViewSingleEventIds eventId )
		{
			return base.IsEnabled( (int)eventId );
		}

		/// <summary>Turns an event on or off.</summary>
		public void SetEnabled( UltraMonthViewSingleEventIds eventId, bool enabled )
		{
			base.SetEnabled( (int)eventId, enabled );
		}

		/// <summary>Whether an event is being raised.</summary>
		public bool InProgress( UltraMonthViewSingleEventIds eventId )
		{
			return base.InProgress( (int)eventId );
		}

		/// <summary>True if the event is on and all events are on.</summary>
		internal bool CanFireEvent( UltraMonthViewSingleEventIds eventId )
		{
			return this.AllEventsEnabled && this.IsEnabled( eventId );
		}

		internal void IncrementInProgress( UltraMonthViewSingleEventIds eventId )
		{
			base.IncrementInProgress( (int)eventId );
		}

		internal void DecrementInProgress( UltraMonthViewSingleEventIds eventId )
		{
			base.DecrementInProgress( (int)eventId );
		}
	}
}
