// Stand-in for the missing rest of the control library: one time slot of a day in the day view.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One time slot of a day in the day view: its index, start and end (times of day) and its own appearances.</summary>
	public class TimeSlot : SubObjectBase
	{
		private UltraDayView dayView;
		private int index;
		private DateTime startTime;
		private DateTime endTime;
		private Appearance workingHourAppearance;
		private Appearance nonWorkingHourAppearance;
		private Appearance selectedAppearance;

		internal TimeSlot( DateTime startTime, DateTime endTime )
			: this( null, -1, startTime, endTime )
		{
		}

		internal TimeSlot( UltraDayView dayView, int index, DateTime startTime, DateTime endTime )
		{
			this.dayView = dayView;
			this.index = index;
			this.startTime = startTime;
			this.endTime = endTime;
		}

		/// <summary>Start of the slot.</summary>
		public DateTime StartTime
		{
			get { return this.startTime; }
		}

		/// <summary>The last minute of the slot (a 9:00 slot of 30 minutes ends at 9:29).</summary>
		public DateTime EndTime
		{
			get { return this.endTime; }
		}

		/// <summary>Length of the slot.</summary>
		public TimeSpan TimeSpanned
		{
			get { return this.endTime - this.startTime + TimeSpan.FromMinutes( 1 ); }
		}

		/// <summary>Index of the slot in the day.</summary>
		public int Index
		{
			get { return this.index; }
		}

		/// <summary>Time from midnight to the slot's start.</summary>
		public TimeSpan OffsetFromDayStart
		{
			get { return this.startTime.TimeOfDay; }
		}

		/// <summary>Whether the slot is in the scrolled-to part of the day view.</summary>
		public bool IsVisible
		{
			get
			{
				if ( this.dayView == null )
					return false;
				int first = this.dayView.FirstVisibleTimeSlotIndex;
				return this.index >= first && this.index < first + this.dayView.TotalVisibleTimeSlots;
			}
		}

		/// <summary>Scrolls the day view so the slot shows (as its first visible slot when forced); true when it scrolled.</summary>
		public bool EnsureVisible( bool forceIntoFirstTimeSlot )
		{
			if ( this.dayView == null || this.index < 0 )
				return false;
			return this.dayView.EnsureTimeSlotVisible( this.index, forceIntoFirstTimeSlot );
		}

		/// <summary>Whether a time of day falls in the slot.</summary>
		public bool ContainsTime( int hour, int minute )
		{
			TimeSpan time = new TimeSpan( hour, minute, 0 );
			return time >= this.startTime.TimeOfDay && time <= this.endTime.TimeOfDay;
		}

		/// <summary>Whether an appointment of an owner (any owner when null) overlaps the slot on a date.</summary>
		public bool HasActivity( DateTime date, Owner owner )
		{
			if ( this.dayView == null || this.dayView.CalendarInfo == null )
				return false;
			DateTime start = date.Date + this.startTime.TimeOfDay;
			DateTime end = start + this.TimeSpanned;
			foreach ( Appointment appt in this.dayView.CalendarInfo.GetAppointmentsInRange( start, end ) )
			{
				if ( owner == null || appt.Owner == owner || ( appt.Owner == null && owner.IsUnassigned ) )
					return true;
			}
			return false;
		}

		/// <summary>The slot's appearance within the working hours.</summary>
		public AppearanceBase WorkingHourAppearance
		{
			get { return this.workingHourAppearance ?? ( this.workingHourAppearance = new Appearance() ); }
		}

		/// <summary>Whether the slot has its own working hour appearance.</summary>
		public bool HasWorkingHourAppearance
		{
			get { return this.workingHourAppearance != null; }
		}

		/// <summary>The slot's appearance outside the working hours.</summary>
		public AppearanceBase NonWorkingHourAppearance
		{
			get { return this.nonWorkingHourAppearance ?? ( this.nonWorkingHourAppearance = new Appearance() ); }
		}

		/// <summary>Whether the slot has its own non-working hour appearance.</summary>
		public bool HasNonWorkingHourAppearance
		{
			get { return this.nonWorkingHourAppearance != null; }
		}

		/// <summary>The slot's appearance while selected.</summary>
		public AppearanceBase SelectedAppearance
		{
			get { return this.selectedAppearance ?? ( this.selectedAppearance = new Appearance() ); }
		}

		/// <summary>Whether the slot has its own selected appearance.</summary>
		public bool HasSelectedAppearance
		{
			get { return this.selectedAppearance != null; }
		}

		/// <summary>
		/// The default colors of a time slot: the highlight color when selected, a light yellow
		/// within the working hours and a darker yellow outside them, with a matching border.
		/// </summary>
		internal static void GetDefaultAppearancePropertyValues( UltraDayView dayView, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool useValueList, bool isSelected, bool isWorkingHour, TimeSlot timeSlot, Owner owner )
		{
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = isSelected ? SystemColors.Highlight : isWorkingHour ? Color.FromArgb( 255, 255, 213 ) : Color.FromArgb( 255, 244, 188 );
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
			{
				appearance.BorderColor = isWorkingHour ? Color.FromArgb( 255, 239, 157 ) : Color.FromArgb( 255, 223, 134 );
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
			if ( isSelected && ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = SystemColors.HighlightText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>Returns the start and end.</summary>
		public override string ToString()
		{
			return this.startTime.ToShortTimeString() + " - " + this.endTime.ToShortTimeString();
		}
	}
}
