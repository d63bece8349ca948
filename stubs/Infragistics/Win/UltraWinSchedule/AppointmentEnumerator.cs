// Stand-in for the missing rest of the control library: the typed enumerator of an appointments collection.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Enumerates the appointments of a collection.</summary>
	public class AppointmentEnumerator : DisposableObjectEnumeratorBase
	{
		internal AppointmentEnumerator( AppointmentsCollection appointments ) : base( appointments )
		{
		}

		/// <summary>The current appointment.</summary>
		public new Appointment Current
		{
			get { return (Appointment)base.Current; }
		}
	}
}
