// Stand-in for the missing rest of the control library: the selected appointments of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The selected appointments of a calendar info; a change raises the calendar info's BeforeSelectedAppointmentsChange and AfterSelectedAppointmentsChange events.</summary>
	public class SelectedAppointmentsCollection : SelectedActivitiesCollectionBase, IEnumerable<Appointment>
	{
		private UltraCalendarInfo calendarInfo;

		internal SelectedAppointmentsCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The appointment at the index.</summary>
		public Appointment this[ int index ]
		{
			get { return (Appointment)this.GetItem( index ); }
		}

		/// <summary>The selected appointments as an array.</summary>
		public Appointment[] SelectedAppointmentsArray
		{
			get { return (Appointment[])this.List.ToArray( typeof( Appointment ) ); }
		}

		/// <summary>Whether the appointment is selected.</summary>
		public bool Exists( Appointment item )
		{
			return this.List.Contains( item );
		}

		/// <summary>Selects a appointment.</summary>
		public void Add( Appointment item )
		{
			this.AddHelper( new SubObjectBase[] { item }, false );
		}

		/// <summary>Selects appointments, first clearing the selection when asked; returns false when cancelled.</summary>
		internal bool AddHelper( SubObjectBase[] items, bool clearExistingSelection )
		{
			List<Appointment> next = new List<Appointment>();
			if ( !clearExistingSelection )
				foreach ( Appointment old in this.List )
					next.Add( old );
			foreach ( SubObjectBase sub in items )
			{
				Appointment item = sub as Appointment;
				if ( item != null && !next.Contains( item ) )
					next.Add( item );
			}
			return this.Apply( next );
		}

		/// <summary>Unselects a appointment.</summary>
		public void Remove( Appointment item )
		{
			if ( !this.List.Contains( item ) )
				return;
			List<Appointment> next = new List<Appointment>();
			foreach ( Appointment old in this.List )
				if ( old != item )
					next.Add( old );
			this.Apply( next );
		}

		/// <summary>Unselects all.</summary>
		public void Clear()
		{
			if ( this.Count == 0 )
				return;
			this.Apply( new List<Appointment>() );
		}

		private bool Apply( List<Appointment> next )
		{
			if ( this.calendarInfo != null )
			{
				SelectedAppointmentsCollection proposed = new SelectedAppointmentsCollection( null );
				foreach ( Appointment item in next )
					proposed.List.Add( item );
				BeforeSelectedAppointmentsEventArgs e = new BeforeSelectedAppointmentsEventArgs( proposed );
				this.calendarInfo.FireBeforeSelectedAppointmentsChange( e );
				if ( e.Cancel )
					return false;
			}
			foreach ( Appointment old in this.List.ToArray() )
				if ( !next.Contains( old ) )
					old.SetSelectedFlag( false );
			this.List.Clear();
			foreach ( Appointment item in next )
			{
				item.SetSelectedFlag( true );
				this.List.Add( item );
			}
			this.NotifyPropChange( PropertyIds.SelectedAppointments );
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterSelectedAppointmentsChange( EventArgs.Empty );
			return true;
		}

		/// <summary>Called by a appointment whose Selected property was set.</summary>
		internal void OnItemSelectedChanged( Appointment item, bool selected )
		{
			if ( selected )
				this.Add( item );
			else
				this.Remove( item );
		}

		IEnumerator<Appointment> IEnumerable<Appointment>.GetEnumerator()
		{
			foreach ( Appointment item in this.List.ToArray() )
				yield return item;
		}
	}
}
