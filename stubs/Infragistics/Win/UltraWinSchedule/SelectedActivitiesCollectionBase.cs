// Stand-in for the missing rest of the control library: the base of the calendar info's selected appointments, holidays and notes.
using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The base of the calendar info's collections of selected activities; a change raises the calendar info's before and after events of the derived kind.</summary>
	public abstract class SelectedActivitiesCollectionBase : SubObjectsCollectionBase
	{
		private UltraCalendarInfo calendarInfo;

		internal SelectedActivitiesCollectionBase( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>Whether the item is of the kind this collection holds.</summary>
		internal abstract bool Holds( SubObjectBase item );

		/// <summary>Raises the calendar info's before-change event for the proposed selection; returns true when cancelled.</summary>
		internal abstract bool FireBeforeChange( UltraCalendarInfo calendarInfo, List<ActivityBase> next );

		/// <summary>Raises the calendar info's after-change event.</summary>
		internal abstract void FireAfterChange( UltraCalendarInfo calendarInfo );

		/// <summary>The property id a change of this selection notifies.</summary>
		internal abstract PropertyIds SelectionPropertyId { get; }

		/// <summary>Selects items, first clearing the selection when asked; returns false when cancelled.</summary>
		internal bool AddHelper( SubObjectBase[] items, bool clearExistingSelection )
		{
			List<ActivityBase> next = new List<ActivityBase>();
			if ( !clearExistingSelection )
				foreach ( ActivityBase old in this.List )
					next.Add( old );
			foreach ( SubObjectBase sub in items )
			{
				ActivityBase item = sub as ActivityBase;
				if ( item != null && this.Holds( item ) && !next.Contains( item ) )
					next.Add( item );
			}
			return this.Apply( next );
		}

		/// <summary>Unselects some items.</summary>
		internal void RemoveHelper( SubObjectBase[] items )
		{
			List<ActivityBase> next = new List<ActivityBase>( this.List.Count );
			foreach ( ActivityBase old in this.List )
				if ( Array.IndexOf( items, old ) < 0 )
					next.Add( old );
			if ( next.Count != this.List.Count )
				this.Apply( next );
		}

		/// <summary>Unselects an item.</summary>
		internal void RemoveItem( ActivityBase item )
		{
			if ( !this.List.Contains( item ) )
				return;
			List<ActivityBase> next = new List<ActivityBase>();
			foreach ( ActivityBase old in this.List )
				if ( old != item )
					next.Add( old );
			this.Apply( next );
		}

		/// <summary>Unselects all.</summary>
		public void Clear()
		{
			if ( this.Count == 0 )
				return;
			this.Apply( new List<ActivityBase>() );
		}

		private IActivity[] lastSelection = new IActivity[0];

		/// <summary>The selection before the last change.</summary>
		internal IActivity[] LastSelection { get { return this.lastSelection; } }

		/// <summary>The current selection.</summary>
		internal IActivity[] CurrentSelection
		{
			get
			{
				IActivity[] items = new IActivity[ this.List.Count ];
				this.List.CopyTo( items );
				return items;
			}
		}

		private bool Apply( List<ActivityBase> next )
		{
			if ( this.calendarInfo != null && this.FireBeforeChange( this.calendarInfo, next ) )
				return false;
			this.lastSelection = this.CurrentSelection;
			foreach ( ActivityBase old in this.List.ToArray() )
				if ( !next.Contains( old ) )
					old.SetSelectedFlag( false );
			this.List.Clear();
			foreach ( ActivityBase item in next )
			{
				item.SetSelectedFlag( true );
				this.List.Add( item );
			}
			this.NotifyPropChange( this.SelectionPropertyId );
			if ( this.calendarInfo != null )
				this.FireAfterChange( this.calendarInfo );
			return true;
		}

		/// <summary>Called by an item whose Selected property was set.</summary>
		internal void OnItemSelectedChanged( ActivityBase item, bool selected )
		{
			if ( selected )
				this.AddHelper( new SubObjectBase[] { item }, false );
			else
				this.RemoveItem( item );
		}
	}
}
