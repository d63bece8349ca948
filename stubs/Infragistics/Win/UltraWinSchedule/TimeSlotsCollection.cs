// Stand-in for the missing rest of the control library: the time slots of one day of the day view.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The time slots of one day of the day view, from midnight on, each as long as the interval.</summary>
	public class TimeSlotsCollection : SubObjectsCollectionBase
	{
		private UltraDayView dayView;
		private TimeSlotInterval interval;
		private bool additionalTimeZone;

		internal TimeSlotsCollection( UltraDayView dayView, TimeSlotInterval interval )
			: this( dayView, interval, false )
		{
		}

		internal TimeSlotsCollection( UltraDayView dayView, TimeSlotInterval interval, bool additionalTimeZone )
		{
			this.dayView = dayView;
			this.interval = interval;
			this.additionalTimeZone = additionalTimeZone;
		}

		private void EnsureSlots()
		{
			if ( this.List.Count > 0 )
				return;
			int minutes = Math.Max( 1, (int)this.interval );
			int count = ( 24 * 60 ) / minutes;
			DateTime start = DateTime.MinValue.Date;
			for ( int i = 0; i < count; i++ )
				this.InternalAdd( new TimeSlot( this.dayView, i, start.AddMinutes( i * minutes ), start.AddMinutes( ( i + 1 ) * minutes - 1 ) ) );
		}

		/// <summary>Number of time slots in a day.</summary>
		public override int Count
		{
			get { this.EnsureSlots(); return base.Count; }
		}

		/// <summary>The time slot at an index.</summary>
		public TimeSlot this[ int index ]
		{
			get { this.EnsureSlots(); return (TimeSlot)this.List[ index ]; }
		}

		/// <summary>The length of the slots.</summary>
		public TimeSlotInterval TimeSlotInterval
		{
			get { return this.interval; }
		}

		/// <summary>Index of the time slot that holds a time of day.</summary>
		public int GetTimeSlotFromTime( DateTime time )
		{
			this.EnsureSlots();
			int minutes = Math.Max( 1, (int)this.interval );
			return Math.Min( this.List.Count - 1, Math.Max( 0, (int)time.TimeOfDay.TotalMinutes / minutes ) );
		}

		/// <summary>Enumerates the time slots.</summary>
		public override IEnumerator GetEnumerator()
		{
			this.EnsureSlots();
			return base.GetEnumerator();
		}

		/// <summary>The slots as an array of time slots.</summary>
		protected override object[] CreateArray()
		{
			return new TimeSlot[ base.Count ];
		}
	}
}
