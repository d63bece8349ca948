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
		internal SelectedAppointmentsCollection( UltraCalendarInfo calendarInfo ) : base( calendarInfo )
		{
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

		/// <summary>Selects an appointment.</summary>
		public void Add( Appointment item )
		{
			this.AddHelper( new SubObjectBase[] { item }, false );
		}

		/// <summary>Unselects an appointment.</summary>
		public void Remove( Appointment item )
		{
			this.RemoveItem( item );
		}

		internal override bool Holds( SubObjectBase item )
		{
			return item is Appointment;
		}

		internal override bool FireBeforeChange( UltraCalendarInfo calendarInfo, List<ActivityBase> next )
		{
			SelectedAppointmentsCollection proposed = new SelectedAppointmentsCollection( null );
			foreach ( ActivityBase item in next )
				proposed.List.Add( item );
			BeforeSelectedAppointmentsEventArgs e = new BeforeSelectedAppointmentsEventArgs( proposed );
			calendarInfo.FireBeforeSelectedAppointmentsChange( e );
			return e.Cancel;
		}

		internal override void FireAfterChange( UltraCalendarInfo calendarInfo )
		{
			calendarInfo.FireAfterSelectedAppointmentsChange( EventArgs.Empty );
		}

		internal override PropertyIds SelectionPropertyId
		{
			get { return PropertyIds.SelectedAppointments; }
		}

		IEnumerator<Appointment> IEnumerable<Appointment>.GetEnumerator()
		{
			foreach ( Appointment item in this.List.ToArray() )
				yield return item;
		}
	}
}
