// Stand-in for the missing rest of the control library: the selected notes of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The selected notes of a calendar info; a change raises the calendar info's BeforeSelectedNotesChange and AfterSelectedNotesChange events.</summary>
	public class SelectedNotesCollection : SelectedActivitiesCollectionBase, IEnumerable<Note>
	{
		internal SelectedNotesCollection( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
		}

		/// <summary>The note at the index.</summary>
		public Note this[ int index ]
		{
			get { return (Note)this.GetItem( index ); }
		}

		/// <summary>Whether the note is selected.</summary>
		public bool Exists( Note item )
		{
			return this.List.Contains( item );
		}

		/// <summary>Selects a note.</summary>
		public void Add( Note item )
		{
			this.AddHelper( new SubObjectBase[] { item }, false );
		}

		/// <summary>Unselects a note.</summary>
		public void Remove( Note item )
		{
			this.RemoveItem( item );
		}

		internal override bool Holds( SubObjectBase item )
		{
			return item is Note;
		}

		internal override bool FireBeforeChange( UltraCalendarInfo calendarInfo, List<ActivityBase> next )
		{
			SelectedNotesCollection proposed = new SelectedNotesCollection( null );
			foreach ( ActivityBase item in next )
				proposed.List.Add( item );
			BeforeSelectedNotesEventArgs e = new BeforeSelectedNotesEventArgs( proposed );
			calendarInfo.FireBeforeSelectedNotesChange( e );
			return e.Cancel;
		}

		internal override void FireAfterChange( UltraCalendarInfo calendarInfo )
		{
			calendarInfo.FireAfterSelectedNotesChange( EventArgs.Empty );
		}

		internal override PropertyIds SelectionPropertyId
		{
			get { return PropertyIds.SelectedNotes; }
		}

		IEnumerator<Note> IEnumerable<Note>.GetEnumerator()
		{
			foreach ( Note item in this.List.ToArray() )
				yield return item;
		}
	}
}
