// Stand-in for the missing rest of the control library: turns the day view's events on and off.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Turns the day view's events on and off, and counts the events in progress.</summary>
	public class DayViewEventManager : EventManagerBase
	{
		private UltraDayView dayView;

		internal DayViewEventManager( UltraDayView dayView )
			: base( Enum.GetValues( typeof( DayViewEventIds ) ).Length )
		{
			this.dayView = dayView;
		}

		/// <summary>Whether an event is on.</summary>
		public bool IsEnabled( DayViewEventIds eventId )
		{
			return base.IsEnabled( (int)eventId );
		}

		/// <summary>Turns an event on or off.</summary>
		public void SetEnabled( DayViewEventIds eventId, bool enabled )
		{
			base.SetEnabled( (int)eventId, enabled );
		}

		/// <summary>Whether an event is being raised.</summary>
		public bool InProgress( DayViewEventIds eventId )
		{
			return base.InProgress( (int)eventId );
		}

		internal bool CanFireEvent( DayViewEventIds eventId )
		{
			return this.IsEnabled( eventId );
		}

		internal void IncrementInProgress( DayViewEventIds eventId )
		{
			base.IncrementInProgress( (int)eventId );
		}

		internal void DecrementInProgress( DayViewEventIds eventId )
		{
			base.DecrementInProgress( (int)eventId );
		}
	}
}
