// Stand-in for the missing rest of the control library: the appointments (and occurrences of recurring ones) of a calendar info within a range.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The appointments of a calendar info that intersect a range, for some owners, in start order:
	/// one-off appointments, the occurrences of recurring ones (made from their recurrence) and their
	/// variances; removed occurrences are left out.
	/// </summary>
	public class AppointmentsSubsetCollection : SubObjectsCollectionBase, IEnumerable<Appointment>
	{
		private UltraCalendarInfo calendarInfo;
		private DateTime startDateTime;
		private DateTime endDateTime;

		internal AppointmentsSubsetCollection( UltraCalendarInfo calendarInfo, DateTime startDateTime, DateTime endDateTime,
			bool dayCollection, bool includeVisibleOwners, bool includeNonVisibleOwners, Owner[] owners )
			: this( calendarInfo, startDateTime, endDateTime, dayCollection, includeVisibleOwners, includeNonVisibleOwners, owners, false )
		{
		}

		internal AppointmentsSubsetCollection( UltraCalendarInfo calendarInfo, DateTime startDateTime, DateTime endDateTime,
			bool dayCollection, bool includeVisibleOwners, bool includeNonVisibleOwners, Owner[] owners, bool adjustAllDayEvents )
		{
			this.calendarInfo = calendarInfo;
			this.startDateTime = startDateTime;
			this.endDateTime = endDateTime;
			if ( calendarInfo == null )
				return;

			if ( owners == null )
				owners = OwnersFor( calendarInfo, includeVisibleOwners, includeNonVisibleOwners );

			ArrayList list = new ArrayList();
			calendarInfo.Appointments.PopulateSubsetListHelper( owners, list, startDateTime, endDateTime, adjustAllDayEvents );

			// occurrences come after the one-off appointments: keep the list in start order
			Appointment[] sorted = (Appointment[])list.ToArray( typeof( Appointment ) );
			Comparison<Appointment> byStart = delegate( Appointment a, Appointment b )
			{
				int c = a.StartDateTime.CompareTo( b.StartDateTime );
				return c != 0 ? c : b.EndDateTime.CompareTo( a.EndDateTime );
			};
			MergeSort( sorted, byStart );
			foreach ( Appointment appt in sorted )
			{
				if ( appt.IsRemoved )
					continue;
				this.List.Add( appt );
			}
		}

		/// <summary>The owners to include when none are given.</summary>
		internal static Owner[] OwnersFor( UltraCalendarInfo calendarInfo, bool includeVisibleOwners, bool includeNonVisibleOwners )
		{
			List<Owner> list = new List<Owner>();
			Owner unassigned = calendarInfo.Owners.UnassignedOwner;
			if ( unassigned.Visible ? includeVisibleOwners : includeNonVisibleOwners )
				list.Add( unassigned );
			for ( int i = 0; i < calendarInfo.Owners.Count; i++ )
			{
				Owner owner = calendarInfo.Owners[ i ];
				if ( owner.Visible ? includeVisibleOwners : includeNonVisibleOwners )
					list.Add( owner );
			}
			return list.ToArray();
		}

		private static void MergeSort( Appointment[] items, Comparison<Appointment> comparison )
		{
			// stable insertion sort: the lists are short and mostly in order
			for ( int i = 1; i < items.Length; i++ )
			{
				Appointment item = items[ i ];
				int j = i - 1;
				while ( j >= 0 && comparison( items[ j ], item ) > 0 )
				{
					items[ j + 1 ] = items[ j ];
					j--;
				}
				items[ j + 1 ] = item;
			}
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>Start of the range.</summary>
		public DateTime StartDateTime
		{
			get { return this.startDateTime; }
		}

		/// <summary>End of the range.</summary>
		public DateTime EndDateTime
		{
			get { return this.endDateTime; }
		}

		/// <summary>The appointment at the index.</summary>
		public Appointment this[ int index ]
		{
			get { return (Appointment)this.GetItem( index ); }
		}

		/// <summary>Read-only.</summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		/// <summary>Takes an appointment out of this subset (not out of the calendar info).</summary>
		internal void InternalRemove( Appointment appointment )
		{
			this.List.Remove( appointment );
		}

		/// <summary>Takes an appointment out of this subset (not out of the calendar info).</summary>
		public void Remove( Appointment appointment )
		{
			this.InternalRemove( appointment );
		}

		/// <summary>Returns a typed enumerator over the appointments.</summary>
		public new AppointmentSubsetEnumerator GetEnumerator()
		{
			return new AppointmentSubsetEnumerator( this );
		}

		IEnumerator<Appointment> IEnumerable<Appointment>.GetEnumerator()
		{
			foreach ( Appointment appt in this.List.ToArray() )
				yield return appt;
		}
	}
}
