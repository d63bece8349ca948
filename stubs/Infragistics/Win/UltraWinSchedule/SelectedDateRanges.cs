// Stand-in for the missing rest of the control library: the selected days of a calendar info, as ranges.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The selected days of a calendar info as ranges of days, kept in order and merged where they touch.
	/// A change raises the calendar info's BeforeSelectedDateRangeChange (cancelable) and AfterSelectedDateRangeChange.
	/// </summary>
	public class SelectedDateRanges : SubObjectBase, IEnumerable
	{
		private UltraCalendarInfo calendarInfo;
		private List<DateRange> ranges = new List<DateRange>();
		private bool alternate;

		internal SelectedDateRanges( UltraCalendarInfo calendarInfo, bool alternate )
		{
			this.calendarInfo = calendarInfo;
			this.alternate = alternate;
		}

		/// <summary>Number of ranges.</summary>
		public int Count
		{
			get { return this.ranges.Count; }
		}

		/// <summary>The range at the index.</summary>
		public DateRange this[ int index ]
		{
			get { return this.ranges[ index ]; }
		}

		/// <summary>Number of selected days.</summary>
		public int SelectedDaysCount
		{
			get
			{
				int n = 0;
				foreach ( DateRange r in this.ranges )
					n += r.NumberOfDays;
				return n;
			}
		}

		/// <summary>Whether the day is selected.</summary>
		public bool Exists( DateTime date )
		{
			foreach ( DateRange r in this.ranges )
				if ( r.Contains( date ) )
					return true;
			return false;
		}

		/// <summary>Selects a day.</summary>
		public DateRange Add( DateTime date )
		{
			return this.Add( date, date, false );
		}

		/// <summary>Selects a day, first clearing the selection when asked.</summary>
		public DateRange Add( DateTime date, bool clearExistingSelection )
		{
			return this.Add( date, date, clearExistingSelection );
		}

		/// <summary>Selects a range of days.</summary>
		public DateRange Add( DateTime startDate, DateTime endDate )
		{
			return this.Add( startDate, endDate, false );
		}

		/// <summary>Selects a range of days, first clearing the selection when asked; returns null when cancelled.</summary>
		public DateRange Add( DateTime startDate, DateTime endDate, bool clearExistingSelection )
		{
			List<DateRange> next = clearExistingSelection ? new List<DateRange>() : new List<DateRange>( this.ranges );
			DateRange added = new DateRange( this.calendarInfo, startDate, endDate );
			next.Add( added );
			next = Normalize( next );
			if ( !this.Apply( next ) )
				return null;
			foreach ( DateRange r in this.ranges )
				if ( r.Contains( added.StartDate ) )
					return r;
			return added;
		}

		/// <summary>Unselects a day.</summary>
		public void Remove( DateTime date )
		{
			List<DateRange> next = new List<DateRange>();
			date = date.Date;
			foreach ( DateRange r in this.ranges )
			{
				if ( !r.Contains( date ) )
				{
					next.Add( r );
					continue;
				}
				if ( r.StartDate < date )
					next.Add( new DateRange( this.calendarInfo, r.StartDate, date.AddDays( -1 ) ) );
				if ( r.EndDate > date )
					next.Add( new DateRange( this.calendarInfo, date.AddDays( 1 ), r.EndDate ) );
			}
			this.Apply( next );
		}

		/// <summary>Unselects all days.</summary>
		public void Clear()
		{
			if ( this.ranges.Count == 0 )
				return;
			this.Apply( new List<DateRange>() );
		}

		/// <summary>Replaces the selection by the range from one date to the other.</summary>
		internal void ExchangeDates( DateTime startDate, DateTime endDate )
		{
			this.Add( startDate, endDate, true );
		}

		/// <summary>A copy of the current selection.</summary>
		internal SelectedDateRanges CreateSnapShot()
		{
			SelectedDateRanges copy = new SelectedDateRanges( null, this.alternate );
			copy.ranges.AddRange( this.ranges );
			return copy;
		}

		private static List<DateRange> Normalize( List<DateRange> list )
		{
			list.Sort( delegate( DateRange a, DateRange b ) { return a.StartDate.CompareTo( b.StartDate ); } );
			List<DateRange> result = new List<DateRange>();
			foreach ( DateRange r in list )
			{
				if ( result.Count > 0 && result[ result.Count - 1 ].EndDate.AddDays( 1 ) >= r.StartDate )
					result[ result.Count - 1 ] = result[ result.Count - 1 ].Merge( r );
				else
					result.Add( r );
			}
			return result;
		}

		private bool Apply( List<DateRange> next )
		{
			if ( this.calendarInfo != null )
			{
				SelectedDateRanges proposed = new SelectedDateRanges( null, this.alternate );
				proposed.ranges.AddRange( next );
				BeforeSelectedDateRangeChangeEventArgs e = new BeforeSelectedDateRangeChangeEventArgs( proposed );
				if ( this.alternate )
					this.calendarInfo.FireBeforeAlternateSelectedDateRangeChange( e );
				else
					this.calendarInfo.FireBeforeSelectedDateRangeChange( e );
				if ( e.Cancel )
					return false;
			}
			this.ranges = next;
			this.NotifyPropChange( this.alternate ? PropertyIds.CalendarSelectedDateRanges : PropertyIds.SelectedDateRanges );
			if ( this.calendarInfo != null )
			{
				if ( this.alternate )
					this.calendarInfo.FireAfterAlternateSelectedDateRangeChange( EventArgs.Empty );
				else
					this.calendarInfo.FireAfterSelectedDateRangeChange( EventArgs.Empty );
			}
			return true;
		}

		/// <summary>Enumerates the ranges.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.ranges.ToArray().GetEnumerator();
		}
	}
}
