// Stand-in for the missing rest of the control library: a fixed list of appointments handed to event handlers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A fixed list of appointments (e.g. those being dragged).</summary>
	public class ReadOnlyAppointmentsCollection : IEnumerable<Appointment>
	{
		private readonly List<Appointment> items;

		private ReadOnlyAppointmentsCollection( IEnumerable items )
		{
			this.items = new List<Appointment>();
			if ( items != null )
				foreach ( object item in items )
					if ( item is Appointment )
						this.items.Add( (Appointment)item );
		}

		internal static ReadOnlyAppointmentsCollection FromSelectedAppointmentsCollection( SelectedAppointmentsCollection selected )
		{
			return new ReadOnlyAppointmentsCollection( selected );
		}

		internal static ReadOnlyAppointmentsCollection FromList( IEnumerable list )
		{
			return new ReadOnlyAppointmentsCollection( list );
		}

		/// <summary>Number of appointments.</summary>
		public int Count
		{
			get { return this.items.Count; }
		}

		/// <summary>The appointment at the index.</summary>
		public Appointment this[ int index ]
		{
			get { return this.items[ index ]; }
		}

		/// <summary>Whether the appointment is in the list.</summary>
		public bool Contains( Appointment appointment )
		{
			return this.items.Contains( appointment );
		}

		/// <summary>The appointments as an array.</summary>
		public Appointment[] ToArray()
		{
			return this.items.ToArray();
		}

		/// <summary>Enumerates the appointments.</summary>
		public IEnumerator<Appointment> GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}
}
