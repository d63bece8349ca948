// Stand-in for the missing rest of the control library: base of the event managers that turn a control's events on and off.
using System;

namespace Infragistics.Shared
{
	/// <summary>Base of the event managers: keeps per event id whether it is enabled and how often it is in progress.</summary>
	public abstract class EventManagerBase
	{
		private bool[] disabled;
		private int[] inProgress;
		private bool allEventsEnabled = true;

		/// <summary>Creates a manager for a number of event ids.</summary>
		protected EventManagerBase( int eventCount )
		{
			this.disabled = new bool[ Math.Max( 0, eventCount ) ];
			this.inProgress = new int[ Math.Max( 0, eventCount ) ];
		}

		/// <summary>Whether events are raised at all.</summary>
		public bool AllEventsEnabled
		{
			get { return this.allEventsEnabled; }
			set { this.allEventsEnabled = value; }
		}

		/// <summary>Whether an event id is enabled.</summary>
		protected bool IsEnabled( int eventIndex )
		{
			return this.allEventsEnabled && ( eventIndex < 0 || eventIndex >= this.disabled.Length || !this.disabled[ eventIndex ] );
		}

		/// <summary>Whether all of some event ids are enabled.</summary>
		protected bool IsEnabled( int[] eventIndexes )
		{
			foreach ( int eventIndex in eventIndexes )
				if ( !this.IsEnabled( eventIndex ) )
					return false;
			return true;
		}

		/// <summary>Turns an event id on or off.</summary>
		protected void SetEnabled( int eventIndex, bool enabled )
		{
			if ( eventIndex >= 0 && eventIndex < this.disabled.Length )
				this.disabled[ eventIndex ] = !enabled;
		}

		/// <summary>Turns several event ids on or off.</summary>
		protected void SetEnabled( int[] eventIndexes, bool enabled )
		{
			if ( eventIndexes != null )
				foreach ( int index in eventIndexes )
					this.SetEnabled( index, enabled );
		}

		/// <summary>Whether an event id is being raised.</summary>
		protected bool InProgress( int eventIndex )
		{
			return eventIndex >= 0 && eventIndex < this.inProgress.Length && this.inProgress[ eventIndex ] > 0;
		}

		/// <summary>Counts an event id as being raised once more.</summary>
		protected void IncrementInProgress( int eventIndex )
		{
			if ( eventIndex >= 0 && eventIndex < this.inProgress.Length )
				this.inProgress[ eventIndex ]++;
		}

		/// <summary>Counts an event id as being raised once less.</summary>
		protected void DecrementInProgress( int eventIndex )
		{
			if ( eventIndex >= 0 && eventIndex < this.inProgress.Length && this.inProgress[ eventIndex ] > 0 )
				this.inProgress[ eventIndex ]--;
		}
	}
}
