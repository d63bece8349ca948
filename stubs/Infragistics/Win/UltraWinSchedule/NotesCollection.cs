// Stand-in for the missing rest of the control library: the Notes of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The Notes of a calendar info; adding and removing raise the calendar info's events.</summary>
	[Serializable]
	public class NotesCollection : SubObjectsCollectionBase, IEnumerable<Note>
	{
		private UltraCalendarInfo calendarInfo;
		private int version;

		internal NotesCollection( UltraCalendarInfo calendarInfo )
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
		public Note this[ int index ]
		{
			get { return (Note)this.GetItem( index ); }
		}

		/// <summary>Adds a note.</summary>
		public Note Add( DateTime date, string name )
		{
			return this.Add( new Note( date, name ) );
		}

		/// <summary>Adds a note; returns null when a BeforeXAdded handler cancels.</summary>
		public Note Add( Note item )
		{
			if ( item == null )
				throw new ArgumentNullException( "item" );
			if ( this.calendarInfo != null )
			{
				CancelableNoteEventArgs e = new CancelableNoteEventArgs( item );
				this.calendarInfo.FireBeforeNoteAdded( e );
				if ( e.Cancel )
					return null;
			}
			this.InternalAdd( item );
			item.InitCalendarInfo( this.calendarInfo );
			this.Changed();
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterNoteAdded( new NoteEventArgs( item ) );
			return item;
		}

		/// <summary>Removes a note; returns false when a BeforeXRemoved handler cancels.</summary>
		public bool Remove( Note item )
		{
			if ( item == null || !this.Contains( item ) )
				return false;
			if ( this.calendarInfo != null )
			{
				CancelableNoteEventArgs e = new CancelableNoteEventArgs( item );
				this.calendarInfo.FireBeforeNoteRemoved( e );
				if ( e.Cancel )
					return false;
			}
			if ( item.Selected )
				item.Selected = false;
			this.InternalRemove( item );
			this.Changed();
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterNoteRemoved( EventArgs.Empty );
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
			this.NotifyPropChange( PropertyIds.Notes );
		}

		/// <summary>Relays an item's change.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.version++;
			this.NotifyPropChange( PropertyIds.Notes, propChange );
		}

		IEnumerator<Note> IEnumerable<Note>.GetEnumerator()
		{
			foreach ( Note item in this.List.ToArray() )
				yield return item;
		}
	}
}
