// Stand-in for the missing rest of the control library: the Holidays of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The Holidays of a calendar info; adding and removing raise the calendar info's events.</summary>
	[Serializable]
	public class HolidaysCollection : SubObjectsCollectionBase, IEnumerable<Holiday>
	{
		private UltraCalendarInfo calendarInfo;
		private int version;

		internal HolidaysCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>Changes each time an item is added or removed.</summary>
		public int Version
		{
			get { return this.version; }
		}

		/// <summary>The item at the index.</summary>
		public Holiday this[ int index ]
		{
			get { return (Holiday)this.GetItem( index ); }
		}

		/// <summary>Adds a holiday.</summary>
		public Holiday Add( DateTime date, string name )
		{
			return this.Add( new Holiday( date, 1, name ) );
		}

		/// <summary>Adds a holiday; returns null when a BeforeXAdded handler cancels.</summary>
		public Holiday Add( Holiday item )
		{
			if ( item == null )
				throw new ArgumentNullException( "item" );
			if ( this.calendarInfo != null )
			{
				CancelableHolidayEventArgs e = new CancelableHolidayEventArgs( item );
				this.calendarInfo.FireBeforeHolidayAdded( e );
				if ( e.Cancel )
					return null;
			}
			this.InternalAdd( item );
			item.InitCalendarInfo( this.calendarInfo );
			this.Changed();
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterHolidayAdded( new HolidayEventArgs( item ) );
			return item;
		}

		/// <summary>Removes a holiday; returns false when a BeforeXRemoved handler cancels.</summary>
		public bool Remove( Holiday item )
		{
			if ( item == null || !this.Contains( item ) )
				return false;
			if ( this.calendarInfo != null )
			{
				CancelableHolidayEventArgs e = new CancelableHolidayEventArgs( item );
				this.calendarInfo.FireBeforeHolidayRemoved( e );
				if ( e.Cancel )
					return false;
			}
			if ( item.Selected )
				item.Selected = false;
			this.InternalRemove( item );
			this.Changed();
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterHolidayRemoved( EventArgs.Empty );
			return true;
		}

		/// <summary>Removes all items.</summary>
		public void Clear()
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
				this.Remove( this[ i ] );
		}

		private void Changed()
		{
			this.version++;
			this.NotifyPropChange( PropertyIds.Holidays );
		}

		/// <summary>Relays an item's change.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.version++;
			this.NotifyPropChange( PropertyIds.Holidays, propChange );
		}

		IEnumerator<Holiday> IEnumerable<Holiday>.GetEnumerator()
		{
			foreach ( Holiday item in this.List.ToArray() )
				yield return item;
		}
	}
}
