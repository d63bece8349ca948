// Stand-in for the missing rest of the control library: one all-day event laid out in the all-day area of the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One all-day event laid out in the all-day area of the day view: the activity, its first and last visible day index, its row and height.</summary>
	internal class AllDayEvent
	{
		private object eventReference;
		private int startDay;
		private int endDay;
		private int row = -1;
		private int height;

		internal AllDayEvent( object eventReference, int originatingDay )
		{
			this.eventReference = eventReference;
			this.startDay = originatingDay;
			this.endDay = originatingDay;
		}

		/// <summary>The activity (appointment or holiday).</summary>
		internal object EventReference { get { return this.eventReference; } }

		/// <summary>Index of the first visible day the event is in.</summary>
		internal int StartDay { get { return this.startDay; } set { this.startDay = value; } }

		/// <summary>Index of the last visible day the event is in.</summary>
		internal int EndDay { get { return this.endDay; } set { this.endDay = value; } }

		/// <summary>Row in the all-day area, or -1.</summary>
		internal int Row { get { return this.row; } set { this.row = value; } }

		/// <summary>Height of the event's element.</summary>
		internal int Height { get { return this.height; } set { this.height = value; } }

		/// <summary>Start of the activity.</summary>
		internal DateTime StartTime
		{
			get
			{
				Appointment appt = this.eventReference as Appointment;
				if ( appt != null )
					return appt.StartDateTime;
				Holiday holiday = this.eventReference as Holiday;
				return holiday != null ? holiday.StartDate.Date : DateTime.MinValue;
			}
		}

		/// <summary>End of the activity.</summary>
		internal DateTime EndTime
		{
			get
			{
				Appointment appt = this.eventReference as Appointment;
				if ( appt != null )
					return appt.EndDateTime;
				Holiday holiday = this.eventReference as Holiday;
				return holiday != null ? holiday.EndDate.Date.AddDays( 1 ) : DateTime.MinValue;
			}
		}

		/// <summary>Whether the activity covers a date.</summary>
		internal bool IsDateInRange( DateTime date )
		{
			date = date.Date;
			Appointment appt = this.eventReference as Appointment;
			if ( appt != null )
				return appt.Intersects( appt.StartDateTime, appt.EndDateTime, date, date.AddDays( 1 ).AddTicks( -1 ) );
			Holiday holiday = this.eventReference as Holiday;
			if ( holiday != null )
				return date >= holiday.StartDate.Date && date <= holiday.EndDate.Date;
			return false;
		}
	}
}
