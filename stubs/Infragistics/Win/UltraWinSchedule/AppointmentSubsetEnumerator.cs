// Stand-in for the missing rest of the control library: typed enumerator over an appointments subset.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Typed enumerator over the appointments of an <see cref="AppointmentsSubsetCollection"/>.</summary>
	public class AppointmentSubsetEnumerator : IEnumerator<Appointment>
	{
		private readonly IEnumerator<Appointment> inner;

		/// <summary>Enumerates a snapshot of the subset.</summary>
		public AppointmentSubsetEnumerator( AppointmentsSubsetCollection collection )
		{
			this.inner = ( (IEnumerable<Appointment>)collection ).GetEnumerator();
		}

		/// <summary>The current appointment.</summary>
		public Appointment Current { get { return this.inner.Current; } }

		object IEnumerator.Current { get { return this.inner.Current; } }

		/// <summary>Moves to the next appointment.</summary>
		public bool MoveNext() { return this.inner.MoveNext(); }

		/// <summary>Starts over.</summary>
		public void Reset() { this.inner.Reset(); }

		/// <summary>Releases the enumerator.</summary>
		public void Dispose() { this.inner.Dispose(); }
	}
}
