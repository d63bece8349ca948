// Stand-in for the missing rest of the control library: the state of a drag of appointments in the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The state of a drag of appointments in the day view: where it started, where the mouse was
	/// last, the original values of each dragged appointment and the copies made by a copy drag.
	/// </summary>
	internal class AppointmentDragData
	{
		private UltraDayView dayView;
		private List<AppointmentInfo> infos = new List<AppointmentInfo>();
		private ArrayList duplicatedAppointments = new ArrayList();

		internal Appointment PrimaryAppointment;
		internal DateTime OriginStartDateTime;
		internal DateTime OriginEndDateTime;
		internal Owner OriginOwner;
		internal Owner LastOwner;
		internal TimeSlotUIElement LastTimeSlot;
		internal TimeSlotUIElement InitialTimeSlot;
		internal DateTime LastDateTime;
		internal DateTime LastAllDayEventAreaDragDate = DateTime.MinValue;
		internal bool LastDragWasInAllDayEventArea;
		internal bool ReceivedInitialTimeSlotDrag;
		internal bool CopyStatusChangingProcessedForKeyDown;

		internal AppointmentDragData( UltraDayView dayView, Appointment primary, DateTime startDateTime, DateTime endDateTime, Owner originOwner )
		{
			this.dayView = dayView;
			this.PrimaryAppointment = primary;
			this.OriginStartDateTime = startDateTime;
			this.OriginEndDateTime = endDateTime;
			this.OriginOwner = originOwner;
			this.LastOwner = originOwner;
			this.LastDateTime = startDateTime;

			if ( dayView.CalendarInfo != null )
			{
				foreach ( Appointment appt in dayView.CalendarInfo.SelectedAppointments )
					this.infos.Add( new AppointmentInfo( appt, primary, dayView.DisplayAppointmentInAllDayEventArea( appt ) ) );
			}
			if ( primary != null && this.GetAppointmentInfo( primary ) == null )
				this.infos.Add( new AppointmentInfo( primary, primary, dayView.DisplayAppointmentInAllDayEventArea( primary ) ) );
		}

		/// <summary>The original values of every dragged appointment.</summary>
		internal IEnumerable<AppointmentInfo> HoldAppointmentInfo
		{
			get { return this.infos; }
		}

		/// <summary>The copies made by a copy drag.</summary>
		internal ArrayList DuplicatedAppointments
		{
			get { return this.duplicatedAppointments; }
		}

		/// <summary>The original values of one dragged appointment (recorded on first request).</summary>
		internal AppointmentInfo GetAppointmentInfo( Appointment appointment )
		{
			foreach ( AppointmentInfo info in this.infos )
			{
				if ( info.Appt == appointment )
					return info;
			}
			return null;
		}
	}
}
