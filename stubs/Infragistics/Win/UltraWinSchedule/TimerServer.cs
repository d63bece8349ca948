// Stand-in for the missing rest of the control library: checks the reminders of the appointments of the calendar infos.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Checks the reminders of the appointments of the registered calendar infos.</summary>
	internal static class TimerServer
	{
		private static readonly List<WeakReference> calendarInfos = new List<WeakReference>();

		internal static void Register( UltraCalendarInfo calendarInfo )
		{
			lock ( calendarInfos )
				calendarInfos.Add( new WeakReference( calendarInfo ) );
		}

		/// <summary>Checks the reminders now: an enabled reminder whose time has come raises the appointment's reminder check.</summary>
		internal static void CheckAppointmentReminders( DateTime now )
		{
			List<UltraCalendarInfo> infos = new List<UltraCalendarInfo>();
			lock ( calendarInfos )
			{
				calendarInfos.RemoveAll( delegate( WeakReference w ) { return !w.IsAlive; } );
				foreach ( WeakReference w in calendarInfos )
				{
					UltraCalendarInfo info = w.Target as UltraCalendarInfo;
					if ( info != null )
						infos.Add( info );
				}
			}
			foreach ( UltraCalendarInfo info in infos )
			{
				AppointmentsCollection appointments = info.Appointments;
				for ( int i = 0; i < appointments.Count; i++ )
					appointments[ i ].CheckTimer();
			}
		}
	}
}
