// Stand-in for the missing rest of the control library: a day of the calendar info (its appointments, holidays, notes and selection).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>A day of the calendar info.</summary>
	public class Day : SubObjectBase, ISelectableItem
	{
		private Month month;
		private DateTime date;
		private DefaultableBoolean enabled = DefaultableBoolean.Default;
		private Infragistics.Win.AppearanceBase appearance;

		internal Day( Month month, DateTime date )
		{
			this.month = month;
			this.date = date.Date;
		}

		/// <summary>The calendar info.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.month.Year.CalendarInfo; }
		}

		/// <summary>The date.</summary>
		public DateTime Date
		{
			get { return this.date; }
		}

		/// <summary>The month.</summary>
		public Month Month
		{
			get { return this.month; }
		}

		/// <summary>The year.</summary>
		public Year Year
		{
			get { return this.month.Year; }
		}

		/// <summary>The week.</summary>
		public Week Week
		{
			get { return this.CalendarInfo != null ? this.CalendarInfo.GetWeek( this.date ) : null; }
		}

		/// <summary>The day-of-week settings of this day.</summary>
		public DayOfWeek DayOfWeek
		{
			get { return this.CalendarInfo != null ? this.CalendarInfo.DaysOfWeek[ this.date.DayOfWeek ] : null; }
		}

		/// <summary>Which day of the week.</summary>
		public DayOfWeekEnum DayOfTheWeek
		{
			get { return (DayOfWeekEnum)this.date.DayOfWeek; }
		}

		/// <summary>Appearance of the day in the views.</summary>
		public Infragistics.Win.AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; this.NotifyPropChange( PropertyIds.Appearance ); }
		}

		/// <summary>Whether an appearance has been made for the day.</summary>
		public bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>Whether the day can be selected (Default: as its day of the week).</summary>
		public DefaultableBoolean Enabled
		{
			get { return this.enabled; }
			set { if ( this.enabled != value ) { this.enabled = value; this.NotifyPropChange( PropertyIds.Enabled ); } }
		}

		/// <summary>Whether the day can be selected.</summary>
		public bool EnabledResolved
		{
			get
			{
				if ( this.enabled != DefaultableBoolean.Default )
					return this.enabled == DefaultableBoolean.True;
				DayOfWeek dow = this.DayOfWeek;
				return dow == null || dow.Enabled;
			}
		}

		/// <summary>Whether the day is selected.</summary>
		public bool Selected
		{
			get { return this.CalendarInfo != null && this.CalendarInfo.SelectedDateRanges.Exists( this.date ); }
			set
			{
				UltraCalendarInfo info = this.CalendarInfo;
				if ( info == null || value == this.Selected )
					return;
				if ( value )
					info.SelectedDateRanges.Add( this.date );
				else
					info.SelectedDateRanges.Remove( this.date );
			}
		}

		/// <summary>Whether the day is a work day.</summary>
		public bool IsWorkDay
		{
			get { DayOfWeek dow = this.DayOfWeek; return dow == null || dow.IsWorkDay; }
		}

		/// <summary>Start of the working hours of the day.</summary>
		public DateTime WorkDayStartTime
		{
			get { DayOfWeek dow = this.DayOfWeek; return this.date + ( dow != null ? dow.WorkDayStartTime.TimeOfDay : TimeSpan.FromHours( 8 ) ); }
		}

		/// <summary>End of the working hours of the day.</summary>
		public DateTime WorkDayEndTime
		{
			get { DayOfWeek dow = this.DayOfWeek; return this.date + ( dow != null ? dow.WorkDayEndTime.TimeOfDay : TimeSpan.FromHours( 17 ) ); }
		}

		/// <summary>Whether the time is in the working hours of the day.</summary>
		public bool IsInWorkingHours( DateTime time )
		{
			return this.IsWorkDay && time >= this.WorkDayStartTime && time < this.WorkDayEndTime;
		}

		/// <summary>The appointments of the day (occurrences of recurring ones included).</summary>
		public AppointmentsSubsetCollection Appointments
		{
			get
			{
				UltraCalendarInfo info = this.CalendarInfo;
				if ( info == null )
					return null;
				return info.GetAppointmentsInRange( this.date, UltraCalendarInfo.ForceLatestTimeOfDay( this.date ) );
			}
		}

		/// <summary>The holidays of the day.</summary>
		public HolidaysSubsetCollection Holidays
		{
			get { return this.CalendarInfo != null ? this.CalendarInfo.GetHolidaysInRange( this.date, this.date ) : null; }
		}

		/// <summary>The notes of the day.</summary>
		public NotesSubsetCollection Notes
		{
			get { return this.CalendarInfo != null ? this.CalendarInfo.GetNotesInRange( this.date, this.date ) : null; }
		}

		/// <summary>The day as selected in the alternate selected date ranges (the same day).</summary>
		public ISelectableItem AlternateSelectableItem
		{
			get { return this; }
		}

		#region ISelectableItem (the views select days through their selection managers)
		bool ISelectableItem.IsSelectable { get { return this.EnabledResolved; } }
		bool ISelectableItem.IsSelected { get { return this.Selected; } }
		bool ISelectableItem.IsDraggable { get { return false; } }
		bool ISelectableItem.IsTabStop { get { return true; } }
		#endregion ISelectableItem

		/// <summary>Returns the date.</summary>
		public override string ToString()
		{
			return this.date.ToShortDateString();
		}
	}
}
