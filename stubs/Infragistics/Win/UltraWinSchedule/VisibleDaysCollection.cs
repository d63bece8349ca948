// Stand-in for the missing rest of the control library: the days the day view shows (or has selected), in date order.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The days the day view shows (or has selected), in date order, one per date.</summary>
	public class VisibleDaysCollection : SubObjectsCollectionBase
	{
		private UltraDayView dayView;

		internal VisibleDaysCollection( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		/// <summary>The day at an index.</summary>
		public VisibleDay this[ int index ]
		{
			get { return (VisibleDay)this.List[ index ]; }
		}

		/// <summary>The day of a date, or null when the date is not in the collection.</summary>
		public VisibleDay this[ DateTime date ]
		{
			get
			{
				int index = this.IndexOf( date );
				return index < 0 ? null : (VisibleDay)this.List[ index ];
			}
		}

		/// <summary>The first day, or null.</summary>
		public VisibleDay FirstVisibleDay
		{
			get { return this.Count > 0 ? this[ 0 ] : null; }
		}

		/// <summary>The last day, or null.</summary>
		public VisibleDay LastVisibleDay
		{
			get { return this.Count > 0 ? this[ this.Count - 1 ] : null; }
		}

		/// <summary>Index of the day of a date, or -1.</summary>
		public int IndexOf( DateTime date )
		{
			date = date.Date;
			for ( int i = 0; i < this.Count; i++ )
			{
				if ( this[ i ].Date == date )
					return i;
			}
			return -1;
		}

		/// <summary>Index of a day (by its date), or -1.</summary>
		public int GetIndexOf( VisibleDay day )
		{
			return day == null ? -1 : this.IndexOf( day.Date );
		}

		/// <summary>Whether the collection holds the day of a date.</summary>
		public bool Exists( DateTime date )
		{
			return this.IndexOf( date ) >= 0;
		}

		/// <summary>Adds the day of a date (kept in date order, no repeats) and returns it.</summary>
		public VisibleDay Add( DateTime date )
		{
			int index = this.IndexOf( date );
			if ( index >= 0 )
				return this[ index ];
			VisibleDay day = new VisibleDay( this.dayView, date );
			int i = 0;
			while ( i < this.Count && this[ i ].Date < day.Date )
				i++;
			this.InternalInsert( i, day );
			this.NotifyPropChange( PropertyIds.VisibleDays );
			return day;
		}

		/// <summary>Adds the day of a calendar day.</summary>
		public VisibleDay Add( Day day )
		{
			return this.Add( day.Date );
		}

		/// <summary>Adds a day (by its date).</summary>
		public VisibleDay Add( VisibleDay day )
		{
			return this.Add( day.Date );
		}

		/// <summary>Removes the day of a date.</summary>
		public void Remove( DateTime date )
		{
			int index = this.IndexOf( date );
			if ( index >= 0 )
			{
				this.InternalRemove( index );
				this.NotifyPropChange( PropertyIds.VisibleDays );
			}
		}

		/// <summary>Removes all days.</summary>
		public void Clear()
		{
			if ( this.Count == 0 )
				return;
			this.InternalClear();
			this.NotifyPropChange( PropertyIds.VisibleDays );
		}

		/// <summary>The days as an array of visible days.</summary>
		protected override object[] CreateArray()
		{
			return new VisibleDay[ this.Count ];
		}
	}
}
