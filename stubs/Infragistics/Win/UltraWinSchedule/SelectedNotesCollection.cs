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
		private UltraCalendarInfo calendarInfo;

		internal SelectedNotesCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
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

		/// <summary>Selects notes, first clearing the selection when asked; returns false when cancelled.</summary>
		internal bool AddHelper( SubObjectBase[] items, bool clearExistingSelection )
		{
			List<Note> next = new List<Note>();
			if ( !clearExistingSelection )
				foreach ( Note old in this.List )
					next.Add( old );
			foreach ( SubObjectBase sub in items )
			{
				Note item = sub as Note;
				if ( item != null && !next.Contains( item ) )
					next.Add( item );
			}
			return this.Apply( next );
		}

		/// <summary>Unselects a note.</summary>
		public void Remove( Note item )
		{
			if ( !this.List.Contains( item ) )
				return;
			List<Note> next = new List<Note>();
			foreach ( Note old in this.List )
				if ( old != item )
					next.Add( old );
			this.Apply( next );
		}

		/// <summary>Unselects all.</summary>
		public void Clear()
		{
			if ( this.Count == 0 )
				return;
			this.Apply( new List<Note>() );
		}

		private bool Apply( List<Note> next )
		{
			if ( this.calendarInfo != null )
			{
				SelectedNotesCollection proposed = new SelectedNotesCollection( null );
				foreach ( Note item in next )
					proposed.List.Add( item );
				BeforeSelectedNotesEventArgs e = new BeforeSelectedNotesEventArgs( proposed );
				this.calendarInfo.FireBeforeSelectedNotesChange( e );
				if ( e.Cancel )
					return false;
			}
			foreach ( Note old in this.List.ToArray() )
				if ( !next.Contains( old ) )
					old.SetSelectedFlag( false );
			this.List.Clear();
			foreach ( Note item in next )
			{
				item.SetSelectedFlag( true );
				this.List.Add( item );
			}
			this.NotifyPropChange( PropertyIds.SelectedNotes );
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterSelectedNotesChange( EventArgs.Empty );
			return true;
		}

		/// <summary>Called by a note whose Selected property was set.</summary>
		internal void OnItemSelectedChanged( Note item, bool selected )
		{
			if ( selected )
				this.Add( item );
			else
				this.Remove( item );
		}

		IEnumerator<Note> IEnumerable<Note>.GetEnumerator()
		{
			foreach ( Note item in this.List.ToArray() )
				yield return item;
		}
	}
}
