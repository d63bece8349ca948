// Stand-in for the missing rest of the control library: the values an appointment had when a drag in the day view started.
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
	/// <summary>The values an appointment had when a drag in the day view started, so a cancelled drag can restore them.</summary>
	internal class AppointmentInfo
	{
		internal Appointment Appt;
		internal DateTime OriginalStartDateTime;
		internal DateTime OriginalEndDateTime;
		internal bool OriginalAllDayEvent;
		internal bool OriginalDisplayInAllDayEventArea;
		internal Owner OriginalOwner;
		internal TimeSpan OriginalOffsetFromPrimaryAppointment;
		internal bool DatesAdjusted;

		internal AppointmentInfo( Appointment appt, Appointment primary, bool displayInAllDayEventArea )
		{
			this.Appt = appt;
			this.OriginalStartDateTime = appt.StartDateTime;
			this.OriginalEndDateTime = appt.EndDateTime;
			this.OriginalAllDayEvent = appt.AllDayEvent;
			this.OriginalDisplayInAllDayEventArea = displayInAllDayEventArea;
			this.OriginalOwner = appt.Owner;
			this.OriginalOffsetFromPrimaryAppointment = primary == null ? TimeSpan.Zero : primary.StartDateTime - appt.StartDateTime;
		}
	}
}
