// Stand-in for the missing rest of the control library: the seven days of the week of a calendar info.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The seven days of the week of a calendar info, by System.DayOfWeek or DayOfWeekEnum.</summary>
	[Serializable]
	public class DaysOfWeekCollection : SubObjectsCollectionBase
	{
		internal DaysOfWeekCollection()
		{
			for ( int i = 0; i < 7; i++ )
				this.InternalAdd( new DayOfWeek( (System.DayOfWeek)i ) );
		}

		/// <summary>The day of the week.</summary>
		public DayOfWeek this[ System.DayOfWeek day ]
		{
			get { return (DayOfWeek)this.GetItem( (int)day ); }
		}

		/// <summary>The day of the week.</summary>
		public DayOfWeek this[ DayOfWeekEnum day ]
		{
			get { return (DayOfWeek)this.GetItem( (int)day ); }
		}

		/// <summary>The day of the week at the index (0: Sunday).</summary>
		public DayOfWeek this[ int index ]
		{
			get { return (DayOfWeek)this.GetItem( index ); }
		}

		/// <summary>Relays a day's change.</summary>
		/// <summary>The calendar info the days belong to (for the first day of the week).</summary>
		internal UltraCalendarInfo CalendarInfo { get; set; }

		/// <summary>The first visible day counting from the calendar info's first day of the week, or null if none is visible.</summary>
		public DayOfWeek GetFirstVisibleDay()
		{
			int first = this.CalendarInfo != null ? (int)this.CalendarInfo.FirstDayOfWeekResolvedSystem : 0;
			for ( int i = 0; i < 7; i++ )
			{
				DayOfWeek day = this[ ( first + i ) % 7 ];
				if ( day.Visible )
					return day;
			}
			return null;
		}

		/// <summary>The next visible day after the day (wrapping around the week), or null if none is visible.</summary>
		public DayOfWeek GetNextVisibleDay( DayOfWeekEnum day )
		{
			for ( int i = 1; i <= 7; i++ )
			{
				DayOfWeek next = this[ ( (int)day + i ) % 7 ];
				if ( next.Visible )
					return next;
			}
			return null;
		}

		/// <summary>The previous visible day before the day (wrapping around the week), or null if none is visible.</summary>
		public DayOfWeek GetPreviousVisibleDay( DayOfWeekEnum day )
		{
			for ( int i = 1; i <= 7; i++ )
			{
				DayOfWeek previous = this[ ( (int)day - i + 14 ) % 7 ];
				if ( previous.Visible )
					return previous;
			}
			return null;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DaysOfWeek, propChange );
		}
	}
}
