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
		internal SelectedHolidaysCollection( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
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

		/// <summary>Unselects a holiday.</summary>
		public void Remove( Holiday item )
		{
			this.RemoveItem( item );
		}

		internal override bool Holds( SubObjectBase item )
		{
			return item is Holiday;
		}

		internal override bool FireBeforeChange( UltraCalendarInfo calendarInfo, List<ActivityBase> next )
		{
			SelectedHolidaysCollection proposed = new SelectedHolidaysCollection( null );
			foreach ( ActivityBase item in next )
				proposed.List.Add( item );
			BeforeSelectedHolidaysEventArgs e = new BeforeSelectedHolidaysEventArgs( proposed );
			calendarInfo.FireBeforeSelectedHolidaysChange( e );
			return e.Cancel;
		}

		internal override void FireAfterChange( UltraCalendarInfo calendarInfo )
		{
			calendarInfo.FireAfterSelectedHolidaysChange( EventArgs.Empty );
		}

		internal override PropertyIds SelectionPropertyId
		{
			get { return PropertyIds.SelectedHolidays; }
		}

		IEnumerator<Holiday> IEnumerable<Holiday>.GetEnumerator()
		{
			foreach ( Holiday item in this.List.ToArray() )
				yield return item;
		}
	}
}
