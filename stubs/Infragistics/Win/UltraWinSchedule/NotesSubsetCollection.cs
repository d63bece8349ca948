// Stand-in for the missing rest of the control library: the notes of a calendar info within a range.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The notes of a calendar info that fall within a range.</summary>
	public class NotesSubsetCollection : SubObjectsCollectionBase, IEnumerable<Note>
	{
		private UltraCalendarInfo calendarInfo;

		internal NotesSubsetCollection( UltraCalendarInfo calendarInfo, DateTime startDateTime, DateTime endDateTime,
			bool includeVisibleOwners, bool includeNonVisibleOwners, Owner[] owners )
		{
			this.calendarInfo = calendarInfo;
			if ( calendarInfo == null )
				return;
			if ( owners == null )
				owners = AppointmentsSubsetCollection.OwnersFor( calendarInfo, includeVisibleOwners, includeNonVisibleOwners );
			NotesCollection notes = calendarInfo.Notes;
			for ( int i = 0; i < notes.Count; i++ )
			{
				Note note = notes[ i ];
				if ( note.Date >= startDateTime.Date && note.Date <= endDateTime && note.IsAssociatedWithOwners( owners ) )
					this.List.Add( note );
			}
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>The item at the index.</summary>
		public Note this[ int index ]
		{
			get { return (Note)this.GetItem( index ); }
		}

		/// <summary>Read-only.</summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		IEnumerator<Note> IEnumerable<Note>.GetEnumerator()
		{
			foreach ( Note item in this.List.ToArray() )
				yield return item;
		}
	}
}
