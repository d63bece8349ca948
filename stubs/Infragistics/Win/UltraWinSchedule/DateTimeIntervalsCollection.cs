// Stand-in for the missing rest of the control library: the additional intervals of a timeline view (the header rows above the primary interval).
using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The additional intervals of a timeline view: each one added is bound to the view, its
	/// changes are passed on to the view, and adding or removing one notifies the view.
	/// </summary>
	public class DateTimeIntervalsCollection : DateTimeIntervalsCollectionBase
	{
		/// <summary>Creates the collection of a control.</summary>
		internal DateTimeIntervalsCollection( UltraScheduleControlBase control ) : base( control ) { }

		/// <summary>Adds an interval and returns it.</summary>
		public DateTimeInterval Add( DateTimeInterval interval )
		{
			if ( interval == null )
				throw new ArgumentNullException( "interval" );
			if ( this.Contains( interval ) )
				return interval;
			interval.SetControl( this.Control );
			interval.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.InternalAdd( interval );
			this.NotifyPropChange( TimelineViewPropertyIds.AdditionalIntervals );
			return interval;
		}

		/// <summary>Removes an interval.</summary>
		public void Remove( DateTimeInterval interval )
		{
			if ( interval == null || !this.List.Remove( interval ) )
				return;
			interval.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			interval.SetControl( null );
			this.NotifyPropChange( TimelineViewPropertyIds.AdditionalIntervals );
		}

		/// <summary>Removes all intervals.</summary>
		public void Clear()
		{
			foreach ( DateTimeInterval interval in this.List.ToArray() )
			{
				interval.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				interval.SetControl( null );
			}
			this.ClearCollection();
			this.NotifyPropChange( TimelineViewPropertyIds.AdditionalIntervals );
		}

		/// <summary>Passes a change of an interval on to the listeners of the collection.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( TimelineViewPropertyIds.AdditionalIntervals, propChange );
		}

		/// <summary>Whether the collection holds any interval.</summary>
		public override bool ShouldSerialize()
		{
			return this.Count > 0;
		}

		/// <summary>Removes all intervals.</summary>
		public override void Reset()
		{
			this.Clear();
		}
	}
}
