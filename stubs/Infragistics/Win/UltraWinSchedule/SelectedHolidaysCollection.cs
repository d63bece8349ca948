// Stand-in for the missing rest of the control library: the selected holidays of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The selected holidays of a calendar info; a change raises the calendar info's BeforeSelectedHolidaysChange and AfterSelectedHolidaysChange events.</summary>
	public class SelectedHolidaysCollection : SelectedActivitiesCollectionBase, IEnumerable<Holiday>
	{
		private UltraCalendarInfo calendarInfo;

		internal SelectedHolidaysCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The holiday at the index.</summary>
		public Holiday this[ int index ]
		{
			get { return (Holiday)this.GetItem( index ); }
		}

		/// <summary>Whether the holiday is selected.</summary>
		public bool Exists( Holiday item )
		{
			return this.List.Contains( item );
		}

		/// <summary>Selects a holiday.</summary>
		public void Add( Holiday item )
		{
			this.AddHelper( new SubObjectBase[] { item }, false );
		}

		/// <summary>Selects holidays, first clearing the selection when asked; returns false when cancelled.</summary>
		internal bool AddHelper( SubObjectBase[] items, bool clearExistingSelection )
		{
			List<Holiday> next = new List<Holiday>();
			if ( !clearExistingSelection )
				foreach ( Holiday old in this.List )
					next.Add( old );
			foreach ( SubObjectBase sub in items )
			{
				Holiday item = sub as Holiday;
				if ( item != null && !next.Contains( item ) )
					next.Add( item );
			}
			return this.Apply( next );
		}

		/// <summary>Unselects a holiday.</summary>
		public void Remove( Holiday item )
		{
			if ( !this.List.Contains( item ) )
				return;
			List<Holiday> next = new List<Holiday>();
			foreach ( Holiday old in this.List )
				if ( old != item )
					next.Add( old );
			this.Apply( next );
		}

		/// <summary>Unselects all.</summary>
		public void Clear()
		{
			if ( this.Count == 0 )
				return;
			this.Apply( new List<Holiday>() );
		}

		private bool Apply( List<Holiday> next )
		{
			if ( this.calendarInfo != null )
			{
				SelectedHolidaysCollection proposed = new SelectedHolidaysCollection( null );
				foreach ( Holiday item in next )
					proposed.List.Add( item );
				BeforeSelectedHolidaysEventArgs e = new BeforeSelectedHolidaysEventArgs( proposed );
				this.calendarInfo.FireBeforeSelectedHolidaysChange( e );
				if ( e.Cancel )
					return false;
			}
			foreach ( Holiday old in this.List.ToArray() )
				if ( !next.Contains( old ) )
					old.SetSelectedFlag( false );
			this.List.Clear();
			foreach ( Holiday item in next )
			{
				item.SetSelectedFlag( true );
				this.List.Add( item );
			}
			this.NotifyPropChange( PropertyIds.SelectedHolidays );
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterSelectedHolidaysChange( EventArgs.Empty );
			return true;
		}

		/// <summary>Called by a holiday whose Selected property was set.</summary>
		internal void OnItemSelectedChanged( Holiday item, bool selected )
		{
			if ( selected )
				this.Add( item );
			else
				this.Remove( item );
		}

		IEnumerator<Holiday> IEnumerable<Holiday>.GetEnumerator()
		{
			foreach ( Holiday item in this.List.ToArray() )
				yield return item;
		}
	}
}
