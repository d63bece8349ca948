// Stand-in for the missing rest of the control library: an owner (a calendar or resource) that appointments, holidays and notes belong to.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An owner of activities (a person's calendar or a resource). The calendar info's Owners collection
	/// holds them; its UnassignedOwner stands for the activities that belong to no owner.
	/// </summary>
	[Serializable]
	public class Owner : KeyedSubObjectBase
	{
		private UltraCalendarInfo calendarInfo;
		private string name = string.Empty;
		private bool visible = true;
		private bool locked;
		private bool isUnassigned;
		private string emailAddress = string.Empty;
		private Infragistics.Win.AppearanceBase headerAppearance;
		private object dataKey;
		private DayOfWeekSettingsCollection dayOfWeekSettings;

		/// <summary>Creates an owner.</summary>
		public Owner() : this( string.Empty, string.Empty )
		{
		}

		/// <summary>Creates an owner with a key and a name.</summary>
		public Owner( string key, string name ) : base( key )
		{
			this.name = name == null ? string.Empty : name;
		}

		internal static Owner CreateUnassigned( UltraCalendarInfo calendarInfo )
		{
			Owner owner = new Owner( string.Empty, "(Unassigned)" );
			owner.isUnassigned = true;
			owner.calendarInfo = calendarInfo;
			return owner;
		}

		/// <summary>The calendar info this owner belongs to.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>Name of the owner.</summary>
		public string Name
		{
			get { return this.name; }
			set
			{
				value = value == null ? string.Empty : value;
				if ( this.name == value )
					return;
				this.name = value;
				this.NotifyPropChange( PropertyIds.Name );
			}
		}

		/// <summary>The name shown: Name, else Key.</summary>
		public string NameResolved
		{
			get
			{
				if ( this.name.Length > 0 )
					return this.name;
				return this.Key == null ? string.Empty : this.Key;
			}
		}

		/// <summary>Whether the owner and its activities are shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( this.visible == value )
					return;
				this.visible = value;
				this.NotifyPropChange( PropertyIds.Visible );
			}
		}

		/// <summary>Whether the owner's activities can't be changed by the user.</summary>
		public bool Locked
		{
			get { return this.locked; }
			set
			{
				if ( this.locked == value )
					return;
				this.locked = value;
				this.NotifyPropChange( PropertyIds.Locked );
			}
		}

		/// <summary>Whether this is the calendar info's unassigned owner.</summary>
		public bool IsUnassigned
		{
			get { return this.isUnassigned; }
		}

		/// <summary>E-mail address of the owner.</summary>
		public string EmailAddress
		{
			get { return this.emailAddress; }
			set { this.emailAddress = value == null ? string.Empty : value; }
		}

		/// <summary>Key of the data source row this owner is bound to.</summary>
		public object DataKey
		{
			get { return this.dataKey; }
			set { this.dataKey = value; }
		}

		/// <summary>Appearance of the owner's header in the views.</summary>
		public Infragistics.Win.AppearanceBase HeaderAppearance
		{
			get
			{
				if ( this.headerAppearance == null )
					this.headerAppearance = new Infragistics.Win.Appearance();
				return this.headerAppearance;
			}
			set
			{
				this.headerAppearance = value;
				this.NotifyPropChange( PropertyIds.OwnerHeaderAppearance );
			}
		}

		/// <summary>Whether a header appearance has been made.</summary>
		public bool HasHeaderAppearance
		{
			get { return this.headerAppearance != null; }
		}

		/// <summary>The owner's own settings for the days of the week.</summary>
		public DayOfWeekSettingsCollection DayOfWeekSettings
		{
			get
			{
				if ( this.dayOfWeekSettings == null )
					this.dayOfWeekSettings = new DayOfWeekSettingsCollection();
				return this.dayOfWeekSettings;
			}
		}

		private Infragistics.Win.AppearanceBase selectedTimeSlotAppearance;
		private Infragistics.Win.AppearanceBase workingHourTimeSlotAppearance;
		private Infragistics.Win.AppearanceBase nonWorkingHourTimeSlotAppearance;

		/// <summary>The owner's appearance of selected time slots in the day view.</summary>
		public Infragistics.Win.AppearanceBase SelectedTimeSlotAppearance
		{
			get { return this.selectedTimeSlotAppearance ?? ( this.selectedTimeSlotAppearance = new Infragistics.Win.Appearance() ); }
			set { this.selectedTimeSlotAppearance = value; }
		}

		/// <summary>Whether the owner has its own selected time slot appearance.</summary>
		public bool HasSelectedTimeSlotAppearance
		{
			get { return this.selectedTimeSlotAppearance != null; }
		}

		/// <summary>The owner's appearance of time slots within the working hours.</summary>
		public Infragistics.Win.AppearanceBase WorkingHourTimeSlotAppearance
		{
			get { return this.workingHourTimeSlotAppearance ?? ( this.workingHourTimeSlotAppearance = new Infragistics.Win.Appearance() ); }
			set { this.workingHourTimeSlotAppearance = value; }
		}

		/// <summary>The owner's appearance of time slots outside the working hours.</summary>
		public Infragistics.Win.AppearanceBase NonWorkingHourTimeSlotAppearance
		{
			get { return this.nonWorkingHourTimeSlotAppearance ?? ( this.nonWorkingHourTimeSlotAppearance = new Infragistics.Win.Appearance() ); }
			set { this.nonWorkingHourTimeSlotAppearance = value; }
		}

		/// <summary>Merges the owner's working or non-working hour time slot appearance.</summary>
		internal void ResolveTimeSlotAppearance( TimeSlot timeSlot, DateTime date, bool isWorkingHour, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps )
		{
			Infragistics.Win.AppearanceBase source = isWorkingHour ? this.workingHourTimeSlotAppearance : this.nonWorkingHourTimeSlotAppearance;
			if ( source != null )
				source.MergeData( ref appearance, ref requestedProps );
		}

		/// <summary>Whether a time slot of a date is in the owner's working hours.</summary>
		public bool IsInWorkingHours( TimeSlot timeSlot, DateTime date )
		{
			return timeSlot != null && this.IsInWorkingHours( date.Date + timeSlot.StartTime.TimeOfDay );
		}

		/// <summary>Whether a span of a day (from start to end time of day) lies in the owner's working hours; with observeTime false only the work day counts.</summary>
		internal bool IsInWorkingHours( DateTime date, TimeSpan startTime, TimeSpan endTime, bool observeTime )
		{
			if ( this.calendarInfo == null || !this.calendarInfo.GetResolvedIsWorkDay( date.DayOfWeek, this ) )
				return false;
			if ( !observeTime )
				return true;
			DateTime start, end;
			this.calendarInfo.GetResolvedWorkDayTimes( date.DayOfWeek, this, false, out start, out end );
			return startTime >= start.TimeOfDay && endTime <= end.TimeOfDay.Add( TimeSpan.FromSeconds( 1 ) );
		}

		/// <summary>Whether the time is in the owner's working hours.</summary>
		public bool IsInWorkingHours( DateTime time )
		{
			if ( this.calendarInfo == null )
				return false;
			if ( !this.calendarInfo.GetResolvedIsWorkDay( time.DayOfWeek, this ) )
				return false;
			DateTime start, end;
			this.calendarInfo.GetResolvedWorkDayTimes( time.DayOfWeek, this, false, out start, out end );
			return time.TimeOfDay >= start.TimeOfDay && time.TimeOfDay < end.TimeOfDay;
		}

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The recurring roots that belong to this owner.</summary>
		public Appointment[] GetOwnedRecurringAppointments()
		{
			ArrayList list = new ArrayList();
			if ( this.calendarInfo != null )
			{
				AppointmentsCollection appointments = this.calendarInfo.Appointments;
				for ( int i = 0; i < appointments.Count; i++ )
				{
					Appointment appt = appointments[ i ];
					if ( appt.IsRecurringAppointmentRoot && appt.IsAssociatedWithOwner( this ) )
						list.Add( appt );
				}
			}
			return (Appointment[])list.ToArray( typeof( Appointment ) );
		}

		/// <summary>The appointments of this owner that are not recurring roots (one-off appointments and variances).</summary>
		public Appointment[] GetOwnedNonRecurringAppointments()
		{
			ArrayList list = new ArrayList();
			if ( this.calendarInfo != null )
			{
				AppointmentsCollection appointments = this.calendarInfo.Appointments;
				for ( int i = 0; i < appointments.Count; i++ )
				{
					Appointment appt = appointments[ i ];
					if ( !appt.IsRecurringAppointmentRoot && appt.IsAssociatedWithOwner( this ) )
						list.Add( appt );
				}
			}
			return (Appointment[])list.ToArray( typeof( Appointment ) );
		}

		/// <summary>The appointments of this owner in the range (occurrences of recurring ones included).</summary>
		public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime )
		{
			if ( this.calendarInfo == null )
				return null;
			return this.calendarInfo.GetAppointmentsInRange( startDateTime, endDateTime, this );
		}

		/// <summary>Returns the name.</summary>
		/// <summary>The owner's Office 2007 colour scheme: the default one (owners carry no colour of their own here).</summary>
		internal Outlook2007ColorScheme GetResolvedOutlook2007ColorScheme( Outlook2007ColorSchemeCollection schemes )
		{
			return schemes.DefaultScheme;
		}

		public override string ToString()
		{
			return this.NameResolved;
		}
	}
}
