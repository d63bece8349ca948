// Stand-in for the missing rest of the control library: the members of the calendar info that its parts in 002 call but do not hold (collections, active day, selection, events).
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The calendar info: the appointments, owners, holidays and notes shown by the schedule views,
	/// the active day, the selection, and the events raised when these change.
	/// </summary>
	public partial class UltraCalendarInfo
	{
		#region Members

		private AppointmentsCollection appointments;
		private HolidaysCollection holidays;
		private NotesCollection notes;
		private SelectedAppointmentsCollection selectedAppointments;
		private SelectedHolidaysCollection selectedHolidays;
		private SelectedNotesCollection selectedNotes;
		private SelectedDateRanges selectedDateRanges;
		private SelectedDateRanges alternateSelectedDateRanges;
		private DaysOfWeekCollection daysOfWeek;
		private Hashtable yearHash = new Hashtable();
		private CalendarInfoEventManager eventManager;
		private FirstDayOfWeek firstDayOfWeek = FirstDayOfWeek.Default;
		private System.Windows.Forms.IWin32Window dialogOwner;
		private string styleSetName = string.Empty;
		private DefaultableBoolean useAppStyling = DefaultableBoolean.Default;

		internal static readonly TimeSpan defaultLogicalDayDuration = TimeSpan.FromDays( 1 );
		internal static readonly TimeSpan defaultLogicalTimeSlotDuration = TimeSpan.FromDays( 1 );
		internal static readonly DateTime workDayStartTimeDefault = DateTime.MinValue.AddHours( 8 );
		internal static readonly DateTime workDayEndTimeDefault = DateTime.MinValue.AddHours( 17 );

		private OwnersCollection owners;
		private Day activeDay;
		private DateTime minDate;
		private DateTime maxDate;
		private bool allowRecurringAppointments;
		private bool appointmentActionsEnabled = true;
		private Outlook2007ColorSchemeManager colorSchemeManager;
		private AppointmentsDataBinding dataBindingsForAppointments;
		private OwnersDataBinding dataBindingsForOwners;
		private NotesDataBinding dataBindingsForNotes;
		private TasksDataBinding dataBindingsForTasks;
		private ProjectsDataBinding dataBindingsForProjects;
		private Serialization.Binder deserializationBinder;
		private bool isDisposing;
		private TimeSpan logicalDayOffset = TimeSpan.Zero;
		private TimeSpan logicalDayDuration = defaultLogicalDayDuration;
		private TimeSpan logicalTimeSlotOffset = TimeSpan.Zero;
		private TimeSpan logicalTimeSlotDuration = defaultLogicalTimeSlotDuration;
		private int logicalDayVersion;
		private int minDateMaxDateVersion;
		private int visibleActivityVersion;
		private ProjectsCollection projects;
		private RootTasksCollection tasks;
		private bool saveSettings;
		private CalendarInfoCategories saveSettingsCatagories = CalendarInfoCategories.General | CalendarInfoCategories.AppearancesCollection |
			CalendarInfoCategories.DaysOfWeek | CalendarInfoCategories.DaysOfMonth | CalendarInfoCategories.DaysOfYear |
			CalendarInfoCategories.MonthsOfYear | CalendarInfoCategories.WeeksOfYear;
		private SaveSettingsFormat saveSettingsFormat = SaveSettingsFormat.Binary;
		private string settingsKey = string.Empty;
		private UltraCalendarInfoApplicationSettings settings;
		private ValueList taskContraintValueList;
		private ValueList taskContraintValueListSummary;
		private ValueList taskDependencyTypeValueList;
		private VisibleOwnersCollection visibleOwners;
		private bool isResettingYears;
		private bool loadingDeserializedProps;
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		#endregion // Members

		#region Constructors

		/// <summary>Creates a calendar info.</summary>
		public UltraCalendarInfo()
		{
			this.InitializeStandIn();
		}

		/// <summary>Creates the default calendar info of a schedule control (the control keeps it in its own container).</summary>
		internal UltraCalendarInfo( UltraScheduleControlBase control ) : this()
		{
		}

		#region Month view support

		private MonthsOfYearCollection monthsOfYear;
		private int maxSelectedDays;
		private int maxAlternateSelectedDays;
		private SelectType selectTypeDay = SelectType.Default;
		private SelectType alternateSelectTypeDay = SelectType.Default;

		/// <summary>The names of the months of the year (1 to 12).</summary>
		public MonthsOfYearCollection MonthsOfYear
		{
			get
			{
				if ( this.monthsOfYear == null )
					this.monthsOfYear = new MonthsOfYearCollection();
				return this.monthsOfYear;
			}
		}

		/// <summary>True if the date is within MinDate and MaxDate and its day is enabled.</summary>
		public bool IsDateEnabled( DateTime date )
		{
			return this.IsDateSelectable( date );
		}

		/// <summary>True if the date is outside MinDate and MaxDate or its day is disabled.</summary>
		public bool IsDateDisabled( DateTime date )
		{
			return !this.IsDateEnabled( date );
		}

		private bool allowAllDayEvents = true;

		/// <summary>Whether appointments can be all-day events (shown in the all-day area of the day view).</summary>
		public bool AllowAllDayEvents
		{
			get { return this.allowAllDayEvents; }
			set
			{
				if ( this.allowAllDayEvents == value )
					return;
				this.allowAllDayEvents = value;
				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.AllowAllDayEvents );
			}
		}

		private SelectType selectTypeActivity = SelectType.ExtendedAutoDrag;

		/// <summary>How activities are selected with the mouse in the views (by default a press on one that is not selected selects it and may drag it at once).</summary>
		public SelectType SelectTypeActivity
		{
			get { return this.selectTypeActivity; }
			set
			{
				if ( this.selectTypeActivity == value )
					return;
				this.selectTypeActivity = value;
				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.SelectTypeActivity );
			}
		}

		/// <summary>The spell checker used while an appointment's subject is edited, or null.</summary>
		public Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker SpellCheckerForAppointmentSubject { get; set; }

		/// <summary>True if the date is the active day.</summary>
		public bool IsDateActive( DateTime date )
		{
			return this.ActiveDay != null && this.ActiveDay.Date.Date == date.Date;
		}

		/// <summary>The most days that may be selected at once (0 for no limit).</summary>
		public int MaxSelectedDays
		{
			get { return this.maxSelectedDays; }
			set { this.maxSelectedDays = Math.Max( 0, value ); this.FireCalendarInfoChangedEventHelper( null, PropertyIds.MaxSelectedDays ); }
		}

		/// <summary>The most days that may be selected at once in the alternate selected date ranges (0 for no limit).</summary>
		public int MaxAlternateSelectedDays
		{
			get { return this.maxAlternateSelectedDays; }
			set { this.maxAlternateSelectedDays = Math.Max( 0, value ); }
		}

		/// <summary>How days are selected.</summary>
		public SelectType SelectTypeDay
		{
			get { return this.selectTypeDay; }
			set { this.selectTypeDay = value; }
		}

		/// <summary>How days are selected in the alternate selected date ranges.</summary>
		public SelectType AlternateSelectTypeDay
		{
			get { return this.alternateSelectTypeDay; }
			set { this.alternateSelectTypeDay = value; }
		}

		/// <summary>True if two date ranges share a moment (ends inclusive).</summary>
		public static bool DoDateRangesIntersect( DateTime start1, DateTime end1, DateTime start2, DateTime end2 )
		{
			return start1 <= end2 && start2 <= end1;
		}

		#endregion Month view support

		/// <summary>Creates a calendar info and adds it to the container.</summary>
		public UltraCalendarInfo( IContainer container ) : this()
		{
			if ( container != null )
				container.Add( this );
		}

		private void InitializeStandIn()
		{
			this.minDate = new DateTime( 1753, 1, 1 );
			this.maxDate = new DateTime( 9998, 12, 31 );
			this.allowRecurringAppointments = true;
			this.eventManager = new CalendarInfoEventManager( this );
			this.appointments = new AppointmentsCollection( this );
			this.appointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.owners = new OwnersCollection( this );
			this.owners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.holidays = new HolidaysCollection( this );
			this.holidays.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.notes = new NotesCollection( this );
			this.notes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.selectedAppointments = new SelectedAppointmentsCollection( this );
			this.selectedAppointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.selectedHolidays = new SelectedHolidaysCollection( this );
			this.selectedNotes = new SelectedNotesCollection( this );
			this.selectedDateRanges = new SelectedDateRanges( this, false );
			this.selectedDateRanges.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.alternateSelectedDateRanges = new SelectedDateRanges( this, true );
			this.daysOfWeek = new DaysOfWeekCollection();
			this.daysOfWeek.CalendarInfo = this;
			this.daysOfWeek.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			TimerServer.Register( this );
		}

		#endregion // Constructors

		#region Collections

		/// <summary>The appointments (one-off ones, recurring roots and variances).</summary>
		public AppointmentsCollection Appointments
		{
			get { return this.appointments; }
		}

		/// <summary>The holidays.</summary>
		public HolidaysCollection Holidays
		{
			get { return this.holidays; }
		}

		/// <summary>The notes.</summary>
		public NotesCollection Notes
		{
			get { return this.notes; }
		}

		/// <summary>The selected appointments.</summary>
		public SelectedAppointmentsCollection SelectedAppointments
		{
			get { return this.selectedAppointments; }
		}

		/// <summary>The selected holidays.</summary>
		public SelectedHolidaysCollection SelectedHolidays
		{
			get { return this.selectedHolidays; }
		}

		/// <summary>The selected notes.</summary>
		public SelectedNotesCollection SelectedNotes
		{
			get { return this.selectedNotes; }
		}

		/// <summary>The selected days.</summary>
		public SelectedDateRanges SelectedDateRanges
		{
			get { return this.selectedDateRanges; }
		}

		/// <summary>The alternate selected days (those of a calendar combo).</summary>
		public SelectedDateRanges AlternateSelectedDateRanges
		{
			get { return this.alternateSelectedDateRanges; }
		}

		/// <summary>The settings of the days of the week.</summary>
		public DaysOfWeekCollection DaysOfWeek
		{
			get { return this.daysOfWeek; }
		}

		internal Hashtable YearHash
		{
			get { return this.yearHash; }
		}

		/// <summary>Turns the events on and off.</summary>
		public CalendarInfoEventManager EventManager
		{
			get { return this.eventManager; }
		}

		#endregion // Collections

		#region Active day and dates

		/// <summary>The active day (today unless set).</summary>
		public Day ActiveDay
		{
			get
			{
				if ( this.activeDay == null )
					this.activeDay = this.GetDay( DateTime.Today, true );
				return this.activeDay;
			}
			set
			{
				if ( value == null || value == this.activeDay )
					return;
				BeforeActiveDayChangedEventArgs before = new BeforeActiveDayChangedEventArgs( value );
				this.OnBeforeActiveDayChanged( before );
				if ( before.Cancel )
					return;
				this.activeDay = before.NewActiveDay != null ? before.NewActiveDay : value;
				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.ActiveDay );
				this.OnAfterActiveDayChanged( new AfterActiveDayChangedEventArgs( this.activeDay ) );
			}
		}

		/// <summary>Makes the day of the date the active day; returns it.</summary>
		public Day ActivateDay( DateTime date )
		{
			this.ActiveDay = this.GetDay( date, true );
			return this.ActiveDay;
		}

		/// <summary>The first day that can be shown.</summary>
		public DateTime MinDate
		{
			get { return this.minDate; }
			set { this.minDate = value.Date; this.FireCalendarInfoChangedEventHelper( null, PropertyIds.MinDate ); }
		}

		/// <summary>The last day that can be shown.</summary>
		public DateTime MaxDate
		{
			get { return this.maxDate; }
			set { this.maxDate = value.Date; this.FireCalendarInfoChangedEventHelper( null, PropertyIds.MaxDate ); }
		}

		/// <summary>The first day of the week.</summary>
		public FirstDayOfWeek FirstDayOfWeek
		{
			get { return this.firstDayOfWeek; }
			set
			{
				if ( this.firstDayOfWeek == value )
					return;
				this.firstDayOfWeek = value;
				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.FirstDayOfWeek );
			}
		}

		/// <summary>The first day of the week, Default resolved from the current culture.</summary>
		public DayOfWeekEnum FirstDayOfWeekResolved
		{
			get
			{
				if ( this.firstDayOfWeek != FirstDayOfWeek.Default )
					return (DayOfWeekEnum)(int)this.firstDayOfWeek;
				return (DayOfWeekEnum)(int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			}
		}

		internal System.DayOfWeek FirstDayOfWeekResolvedSystem
		{
			get { return (System.DayOfWeek)(int)this.FirstDayOfWeekResolved; }
		}

		/// <summary>Whether the date is within MinDate and MaxDate and enabled.</summary>
		public bool IsDateSelectable( DateTime date )
		{
			if ( date.Date < this.minDate || date.Date > this.maxDate )
				return false;
			return this.GetDay( date, true ).EnabledResolved;
		}

		/// <summary>The week number of the date (weeks start on the first day of the week; week 1 holds January 1).</summary>
		public int GetWeekNumberForDate( DateTime date, out int year )
		{
			year = date.Year;
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;
			return calendar.GetWeekOfYear( date, CalendarWeekRule.FirstDay, this.FirstDayOfWeekResolvedSystem );
		}

		/// <summary>The week number of the date.</summary>
		public int GetWeekNumberForDate( DateTime date )
		{
			int year;
			return this.GetWeekNumberForDate( date, out year );
		}

		/// <summary>Whether a visible appointment, holiday or note falls on the date.</summary>
		public bool DoesDateRangeHaveVisibleActivity( DateTime date )
		{
			DateTime day = date.Date;
			if ( this.GetAppointmentsInRange( day, day.AddDays( 1 ).AddTicks( -1 ) ).Count > 0 )
				return true;
			for ( int i = 0; i < this.Holidays.Count; i++ )
				if ( this.Holidays[ i ].StartDate.Date <= day && this.Holidays[ i ].StartDate.Date.AddDays( Math.Max( 1, this.Holidays[ i ].NumberOfDays ) ) > day )
					return true;
			for ( int i = 0; i < this.Notes.Count; i++ )
				if ( this.Notes[ i ].Date.Date == day )
					return true;
			return false;
		}

		#endregion // Active day and dates

		#region Owner of dialogs and styling

		/// <summary>The window that owns the dialogs shown by the calendar info.</summary>
		public System.Windows.Forms.IWin32Window DialogOwner
		{
			get { return this.dialogOwner; }
			set { this.dialogOwner = value; }
		}

		/// <summary>Name of the application style set.</summary>
		public string StyleSetName
		{
			get { return this.styleSetName; }
			set { this.styleSetName = value == null ? string.Empty : value; }
		}

		/// <summary>Whether application styling is used.</summary>
		public DefaultableBoolean UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		/// <summary>Data the program keeps with the calendar info.</summary>
		public object Tag { get; set; }

		#endregion // Owner of dialogs and styling

		#region Activities of an owner

		/// <summary>The range of dates the calendar info covers (MinDate to MaxDate).</summary>
		public CalendarDateTimeInfo DateTimeInfo
		{
			get { return new CalendarDateTimeInfo( this.minDate, this.maxDate ); }
		}

		/// <summary>The appointments of the owner (the recurring roots, not their occurrences) that intersect the range.</summary>
		public Appointment[] GetActivities( Owner owner, DateTime startDateTime, DateTime endDateTime )
		{
			ArrayList list = new ArrayList();
			for ( int i = 0; i < this.appointments.Count; i++ )
			{
				Appointment appt = this.appointments[ i ];
				if ( owner != null && !appt.IsAssociatedWithOwner( owner ) )
					continue;
				DateTime min = DateTime.MaxValue, max = DateTime.MinValue;
				appt.GetRange( ref min, ref max );
				if ( min <= endDateTime && max >= startDateTime )
					list.Add( appt );
			}
			return (Appointment[])list.ToArray( typeof( Appointment ) );
		}

		#endregion // Activities of an owner

		#region Selection of activities

		/// <summary>Selects or unselects an activity through the matching selected collection.</summary>
		internal bool SelectActivity( ActivityBase activity, bool selected )
		{
			if ( activity is Appointment )
				this.selectedAppointments.OnItemSelectedChanged( (Appointment)activity, selected );
			else if ( activity is Holiday )
				this.selectedHolidays.OnItemSelectedChanged( (Holiday)activity, selected );
			else if ( activity is Note )
				this.selectedNotes.OnItemSelectedChanged( (Note)activity, selected );
			else
				return false;
			return true;
		}

		#endregion // Selection of activities

		#region Saving and loading

		/// <summary>Takes the saved settings back from a streamer.</summary>
		private void DeSerializationHelper( CalendarInfoStreamerAllProps streamer, CalendarInfoCategories categories )
		{
			this.loadingDeserializedProps = true;
			try
			{
				streamer.ApplyTo( this, categories );
			}
			finally
			{
				this.loadingDeserializedProps = false;
			}
		}

		#endregion // Saving and loading

		#region Appointment dialog event

		/// <summary>Raised before the appointment dialog is shown; a handler can cancel it.</summary>
		public event DisplayAppointmentDialogEventHandler BeforeDisplayAppointmentDialog;

		/// <summary>Raises BeforeDisplayAppointmentDialog.</summary>
		protected virtual void OnBeforeDisplayAppointmentDialog( DisplayAppointmentDialogEventArgs e )
		{
			DisplayAppointmentDialogEventHandler handler = this.BeforeDisplayAppointmentDialog;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		#endregion // Appointment dialog event

		#region Licence

		/// <summary>The calendar info holds no licence (an unregistered copy).</summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return null; }
		}

		#endregion // Licence

		#region Events

		/// <summary>Raised for CalendarInfoChanged.</summary>
		public event CalendarInfoChangedEventHandler CalendarInfoChanged;

		/// <summary>Raises CalendarInfoChanged.</summary>
		protected virtual void OnCalendarInfoChanged( CalendarInfoChangedEventArgs e )
		{
			CalendarInfoChangedEventHandler handler = this.CalendarInfoChanged;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for ValidateAppointment.</summary>
		public event ValidateAppointmentEventHandler ValidateAppointment;

		/// <summary>Raises ValidateAppointment.</summary>
		protected virtual void OnValidateAppointment( ValidateAppointmentEventArgs e )
		{
			ValidateAppointmentEventHandler handler = this.ValidateAppointment;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterCloseAppointmentDialog.</summary>
		public event AppointmentEventHandler AfterCloseAppointmentDialog;

		/// <summary>Raises AfterCloseAppointmentDialog.</summary>
		protected virtual void OnAfterCloseAppointmentDialog( AppointmentEventArgs e )
		{
			AppointmentEventHandler handler = this.AfterCloseAppointmentDialog;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for InitializeDay.</summary>
		public event InitializeDayEventHandler InitializeDay;

		/// <summary>Raises InitializeDay.</summary>
		protected virtual void OnInitializeDay( InitializeDayEventArgs e )
		{
			InitializeDayEventHandler handler = this.InitializeDay;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for InitializeMonth.</summary>
		public event InitializeMonthEventHandler InitializeMonth;

		/// <summary>Raises InitializeMonth.</summary>
		protected virtual void OnInitializeMonth( InitializeMonthEventArgs e )
		{
			InitializeMonthEventHandler handler = this.InitializeMonth;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for InitializeWeek.</summary>
		public event InitializeWeekEventHandler InitializeWeek;

		/// <summary>Raises InitializeWeek.</summary>
		protected virtual void OnInitializeWeek( InitializeWeekEventArgs e )
		{
			InitializeWeekEventHandler handler = this.InitializeWeek;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for InitializeYear.</summary>
		public event InitializeYearEventHandler InitializeYear;

		/// <summary>Raises InitializeYear.</summary>
		protected virtual void OnInitializeYear( InitializeYearEventArgs e )
		{
			InitializeYearEventHandler handler = this.InitializeYear;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterCloseReminderDialog.</summary>
		public event System.EventHandler AfterCloseReminderDialog;

		/// <summary>Raises AfterCloseReminderDialog.</summary>
		protected virtual void OnAfterCloseReminderDialog( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterCloseReminderDialog;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeInvokeAppointmentAction.</summary>
		public event CancelableAppointmentEventHandler BeforeInvokeAppointmentAction;

		/// <summary>Raises BeforeInvokeAppointmentAction.</summary>
		protected virtual void OnBeforeInvokeAppointmentAction( CancelableAppointmentEventArgs e )
		{
			CancelableAppointmentEventHandler handler = this.BeforeInvokeAppointmentAction;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterInvokeAppointmentAction.</summary>
		public event AppointmentEventHandler AfterInvokeAppointmentAction;

		/// <summary>Raises AfterInvokeAppointmentAction.</summary>
		protected virtual void OnAfterInvokeAppointmentAction( AppointmentEventArgs e )
		{
			AppointmentEventHandler handler = this.AfterInvokeAppointmentAction;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeSelectedNotesChange.</summary>
		public event BeforeSelectedNotesEventHandler BeforeSelectedNotesChange;

		/// <summary>Raises BeforeSelectedNotesChange.</summary>
		protected virtual void OnBeforeSelectedNotesChange( BeforeSelectedNotesEventArgs e )
		{
			BeforeSelectedNotesEventHandler handler = this.BeforeSelectedNotesChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterSelectedNotesChange.</summary>
		public event System.EventHandler AfterSelectedNotesChange;

		/// <summary>Raises AfterSelectedNotesChange.</summary>
		protected virtual void OnAfterSelectedNotesChange( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterSelectedNotesChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeSelectedAppointmentsChange.</summary>
		public event BeforeSelectedAppointmentsEventHandler BeforeSelectedAppointmentsChange;

		/// <summary>Raises BeforeSelectedAppointmentsChange.</summary>
		protected virtual void OnBeforeSelectedAppointmentsChange( BeforeSelectedAppointmentsEventArgs e )
		{
			BeforeSelectedAppointmentsEventHandler handler = this.BeforeSelectedAppointmentsChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterSelectedAppointmentsChange.</summary>
		public event System.EventHandler AfterSelectedAppointmentsChange;

		/// <summary>Raises AfterSelectedAppointmentsChange.</summary>
		protected virtual void OnAfterSelectedAppointmentsChange( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterSelectedAppointmentsChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeSelectedHolidaysChange.</summary>
		public event BeforeSelectedHolidaysEventHandler BeforeSelectedHolidaysChange;

		/// <summary>Raises BeforeSelectedHolidaysChange.</summary>
		protected virtual void OnBeforeSelectedHolidaysChange( BeforeSelectedHolidaysEventArgs e )
		{
			BeforeSelectedHolidaysEventHandler handler = this.BeforeSelectedHolidaysChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterSelectedHolidaysChange.</summary>
		public event System.EventHandler AfterSelectedHolidaysChange;

		/// <summary>Raises AfterSelectedHolidaysChange.</summary>
		protected virtual void OnAfterSelectedHolidaysChange( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterSelectedHolidaysChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeAppointmentAdded.</summary>
		public event CancelableAppointmentEventHandler BeforeAppointmentAdded;

		/// <summary>Raises BeforeAppointmentAdded.</summary>
		protected virtual void OnBeforeAppointmentAdded( CancelableAppointmentEventArgs e )
		{
			CancelableAppointmentEventHandler handler = this.BeforeAppointmentAdded;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterAppointmentAdded.</summary>
		public event AppointmentEventHandler AfterAppointmentAdded;

		/// <summary>Raises AfterAppointmentAdded.</summary>
		protected virtual void OnAfterAppointmentAdded( AppointmentEventArgs e )
		{
			AppointmentEventHandler handler = this.AfterAppointmentAdded;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeAppointmentRemoved.</summary>
		public event CancelableAppointmentEventHandler BeforeAppointmentRemoved;

		/// <summary>Raises BeforeAppointmentRemoved.</summary>
		protected virtual void OnBeforeAppointmentRemoved( CancelableAppointmentEventArgs e )
		{
			CancelableAppointmentEventHandler handler = this.BeforeAppointmentRemoved;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterAppointmentRemoved.</summary>
		public event System.EventHandler AfterAppointmentRemoved;

		/// <summary>Raises AfterAppointmentRemoved.</summary>
		protected virtual void OnAfterAppointmentRemoved( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterAppointmentRemoved;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeNoteAdded.</summary>
		public event CancelableNoteEventHandler BeforeNoteAdded;

		/// <summary>Raises BeforeNoteAdded.</summary>
		protected virtual void OnBeforeNoteAdded( CancelableNoteEventArgs e )
		{
			CancelableNoteEventHandler handler = this.BeforeNoteAdded;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterNoteAdded.</summary>
		public event NoteEventHandler AfterNoteAdded;

		/// <summary>Raises AfterNoteAdded.</summary>
		protected virtual void OnAfterNoteAdded( NoteEventArgs e )
		{
			NoteEventHandler handler = this.AfterNoteAdded;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeNoteRemoved.</summary>
		public event CancelableNoteEventHandler BeforeNoteRemoved;

		/// <summary>Raises BeforeNoteRemoved.</summary>
		protected virtual void OnBeforeNoteRemoved( CancelableNoteEventArgs e )
		{
			CancelableNoteEventHandler handler = this.BeforeNoteRemoved;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterNoteRemoved.</summary>
		public event System.EventHandler AfterNoteRemoved;

		/// <summary>Raises AfterNoteRemoved.</summary>
		protected virtual void OnAfterNoteRemoved( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterNoteRemoved;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeHolidayAdded.</summary>
		public event CancelableHolidayEventHandler BeforeHolidayAdded;

		/// <summary>Raises BeforeHolidayAdded.</summary>
		protected virtual void OnBeforeHolidayAdded( CancelableHolidayEventArgs e )
		{
			CancelableHolidayEventHandler handler = this.BeforeHolidayAdded;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterHolidayAdded.</summary>
		public event HolidayEventHandler AfterHolidayAdded;

		/// <summary>Raises AfterHolidayAdded.</summary>
		protected virtual void OnAfterHolidayAdded( HolidayEventArgs e )
		{
			HolidayEventHandler handler = this.AfterHolidayAdded;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeHolidayRemoved.</summary>
		public event CancelableHolidayEventHandler BeforeHolidayRemoved;

		/// <summary>Raises BeforeHolidayRemoved.</summary>
		protected virtual void OnBeforeHolidayRemoved( CancelableHolidayEventArgs e )
		{
			CancelableHolidayEventHandler handler = this.BeforeHolidayRemoved;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterHolidayRemoved.</summary>
		public event System.EventHandler AfterHolidayRemoved;

		/// <summary>Raises AfterHolidayRemoved.</summary>
		protected virtual void OnAfterHolidayRemoved( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterHolidayRemoved;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeSelectedDateRangeChange.</summary>
		public event BeforeSelectedDateRangeChangeEventHandler BeforeSelectedDateRangeChange;

		/// <summary>Raises BeforeSelectedDateRangeChange.</summary>
		protected virtual void OnBeforeSelectedDateRangeChange( BeforeSelectedDateRangeChangeEventArgs e )
		{
			BeforeSelectedDateRangeChangeEventHandler handler = this.BeforeSelectedDateRangeChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterSelectedDateRangeChange.</summary>
		public event System.EventHandler AfterSelectedDateRangeChange;

		/// <summary>Raises AfterSelectedDateRangeChange.</summary>
		protected virtual void OnAfterSelectedDateRangeChange( System.EventArgs e )
		{
			System.EventHandler handler = this.AfterSelectedDateRangeChange;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterCloseAppointmentRecurrenceDialog.</summary>
		public event AppointmentEventHandler AfterCloseAppointmentRecurrenceDialog;

		/// <summary>Raises AfterCloseAppointmentRecurrenceDialog.</summary>
		protected virtual void OnAfterCloseAppointmentRecurrenceDialog( AppointmentEventArgs e )
		{
			AppointmentEventHandler handler = this.AfterCloseAppointmentRecurrenceDialog;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeDisplayAppointmentRecurrenceDialog.</summary>
		public event DisplayAppointmentRecurrenceDialogEventHandler BeforeDisplayAppointmentRecurrenceDialog;

		/// <summary>Raises BeforeDisplayAppointmentRecurrenceDialog.</summary>
		protected virtual void OnBeforeDisplayAppointmentRecurrenceDialog( DisplayAppointmentRecurrenceDialogEventArgs e )
		{
			DisplayAppointmentRecurrenceDialogEventHandler handler = this.BeforeDisplayAppointmentRecurrenceDialog;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeRecurringAppointmentDeleted.</summary>
		public event BeforeRecurringAppointmentDeletedEventHandler BeforeRecurringAppointmentDeleted;

		/// <summary>Raises BeforeRecurringAppointmentDeleted.</summary>
		protected virtual void OnBeforeRecurringAppointmentDeleted( BeforeRecurringAppointmentDeletedEventArgs e )
		{
			BeforeRecurringAppointmentDeletedEventHandler handler = this.BeforeRecurringAppointmentDeleted;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterRecurringAppointmentDeleted.</summary>
		public event AfterRecurringAppointmentDeletedEventHandler AfterRecurringAppointmentDeleted;

		/// <summary>Raises AfterRecurringAppointmentDeleted.</summary>
		protected virtual void OnAfterRecurringAppointmentDeleted( AfterRecurringAppointmentDeletedEventArgs e )
		{
			AfterRecurringAppointmentDeletedEventHandler handler = this.AfterRecurringAppointmentDeleted;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for ValidateAppointmentRecurrence.</summary>
		public event ValidateAppointmentRecurrenceEventHandler ValidateAppointmentRecurrence;

		/// <summary>Raises ValidateAppointmentRecurrence.</summary>
		protected virtual void OnValidateAppointmentRecurrence( ValidateAppointmentRecurrenceEventArgs e )
		{
			ValidateAppointmentRecurrenceEventHandler handler = this.ValidateAppointmentRecurrence;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for BeforeActiveDayChanged.</summary>
		public event BeforeActiveDayChangedEventHandler BeforeActiveDayChanged;

		/// <summary>Raises BeforeActiveDayChanged.</summary>
		protected virtual void OnBeforeActiveDayChanged( BeforeActiveDayChangedEventArgs e )
		{
			BeforeActiveDayChangedEventHandler handler = this.BeforeActiveDayChanged;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AfterActiveDayChanged.</summary>
		public event AfterActiveDayChangedEventHandler AfterActiveDayChanged;

		/// <summary>Raises AfterActiveDayChanged.</summary>
		protected virtual void OnAfterActiveDayChanged( AfterActiveDayChangedEventArgs e )
		{
			AfterActiveDayChangedEventHandler handler = this.AfterActiveDayChanged;
			if ( handler != null && this.EventManager.AllEventsEnabled )
				handler( this, e );
		}

		/// <summary>Raised for AppointmentDataInitialized.</summary>
		public event AppointmentDataInitializedEventHandler AppointmentDataInitialized;

		/// <summary>Raised for OwnerDataInitialized.</summary>
		public event OwnerDataInitializedEventHandler OwnerDataInitialized;

		/// <summary>Raised for AppointmentDataError.</summary>
		public event AppointmentDataErrorEventHandler AppointmentDataError;

		/// <summary>Raised for OwnerDataError.</summary>
		public event OwnerDataErrorEventHandler OwnerDataError;

		/// <summary>Raised for NoteDataInitialized.</summary>
		public event NoteDataInitializedEventHandler NoteDataInitialized;

		/// <summary>Raised for NoteDataError.</summary>
		public event NoteDataErrorEventHandler NoteDataError;

		/// <summary>Raised for TaskDataInitialized.</summary>
		public event TaskDataInitializedEventHandler TaskDataInitialized;

		/// <summary>Raised for TaskDataError.</summary>
		public event TaskDataErrorEventHandler TaskDataError;

		/// <summary>Raised for ProjectDataInitialized.</summary>
		public event ProjectDataInitializedEventHandler ProjectDataInitialized;

		/// <summary>Raised for ProjectDataError.</summary>
		public event ProjectDataErrorEventHandler ProjectDataError;

		/// <summary>Raised for TaskConstraintViolation.</summary>
		public event TaskConstraintViolationEventHandler TaskConstraintViolation;

		/// <summary>Raised for BeforeAlternateSelectedDateRangeChange.</summary>
		public event BeforeSelectedDateRangeChangeEventHandler BeforeAlternateSelectedDateRangeChange;

		/// <summary>Raised for AfterAlternateSelectedDateRangeChange.</summary>
		public event System.EventHandler AfterAlternateSelectedDateRangeChange;
		#endregion // Events

		private ResourcesCollection resources;

		/// <summary>The owners used as resources (rooms, equipment) that meetings book.</summary>
		public ResourcesCollection Resources
		{
			get
			{
				if ( this.resources == null )
					this.resources = new ResourcesCollection( this.Owners );
				return this.resources;
			}
		}
	}
}
