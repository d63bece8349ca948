#region Using directives
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.Misc;
using SR = Infragistics.Shared.SR;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using System.Security.Permissions;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView Class

	/// <summary>UltraDayView</summary>
	/// <remarks>
	///		<para class="body">The UltraDayView is a schedule view that allows a user to view and edit the events, appointments and holidays that are populated in an UltraCalendarInfo object.</para>
	/// </remarks>
	[ ToolboxBitmap( typeof( UltraCalendarInfo ), "ToolboxBitmaps.CLR2.UltraDayView.bmp" )]
	[ LocalizedDescription("LD_UltraDayView") ]
	[Designer("Infragistics.Win.UltraWinSchedule.UltraDayViewDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.1008, Culture=neutral" )]
	[ DefaultProperty("TimeSlotInterval") ]
	[ DefaultEvent("BeforeTimeSlotSelectionChanged") ]
    public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{

		#region Constants
		
		/// <summary>
		/// This is the starting value of minimumColumnWidth.
		/// </summary>
		private const int DefaultMinimumColumnWidth = 20;
		private const int DRAG_SCROLL_AREA_WIDTH = 16;		
		
        #endregion Constants

        #region Members

        private Color idleTimeBarColor = Color.White;

        private bool debugging = false;
		/// <summary>
		/// The default interval is fifteen minutes. TimeSlotInterval is also the class's
		/// DefaultProperty, so the property grid highlights it when the control is selected.
		/// </summary>
		private TimeSlotInterval timeSlotInterval = TimeSlotInterval.FifteenMinutes;
		/// <summary>
		/// Both height flags start true, so the cached heights, which begin at zero, count as stale
		/// from the outset.
		/// </summary>
		private bool timeSlotHeightDirty = true;
		private bool dayHeaderHeightDirty = true;

		private Infragistics.Shared.UltraLicense license = null;
        /// <summary>
        /// These start true, so both scroll bars are treated as needing their metrics reset before
        /// first use.
        /// </summary>
        private bool resetTimeSlotScrollBarMetrics = true;
        private bool resetColumnGroupScrollBarMetrics = true;

		Infragistics.Win.UltraWinSchedule.DayView.UltraDayViewUIElement mainElement;

		private UIElementBorderStyle borderStyle;

		private AppearanceHolder appearanceHolder,
								 allDayEventAreaAppearanceHolder,
								 editAppearanceHolder,
								 nonWorkingHourTimeSlotAppearanceHolder,
								 workingHourTimeSlotAppearanceHolder,
								 selectedVisibleDayAppearanceHolder,
								 selectedTimeSlotAppearanceHolder,
								 timeSlotDescriptorAppearanceHolder;

        /// <summary>
        /// DateTime.Today is read once, when the instance is created. It is the local date at
        /// midnight and keeps that date past midnight until something assigns a new one.
        /// </summary>
        internal DateTime childElementsPositioningDate = DateTime.Today;

		private bool autoAppointmentDialog = true;

		private bool scrollbarVisible = true;

		private ShowEditorButtons showEditorButtons = defaultShowEditorButtons;

        /// <summary>
		/// Collection containing the calendar's spefified time slots
		/// </summary>
		private TimeSlotsCollection				timeSlots = null;

        /// <summary>
		/// Index of the first visible time slot
		/// </summary>
		private int								firstVisibleTimeSlotIndex;

		/// <summary>
		/// Unit height of the visible time areas.
		/// </summary>
		private int								timeSlotHeight = 0;
		
		// Added a flag to prevent reentrancy during property get of TimeSlotHeight.
		//
		private bool inTimeSlotHeight_get = false;

		/// <summary>
		/// Object which has metric information for our TimeSlotDescriptorArea element.
		/// </summary>
		private TimeSlotDescriptorAreaMetrics	timeSlotDescriptorAreaMetrics;

		/// <summary>
		/// Collection containing all the visible days.
		/// </summary>
		private VisibleDaysCollection			visibleDays;

		/// <summary>
		/// Collection containing the selected visible days.
		/// </summary>
		private VisibleDaysCollection			selectedVisibleDays;

		/// <summary>
		/// Time slot scroll bar.
		/// </summary>
		private Infragistics.Win.UltraWinScrollBar.ScrollBarInfo timeSlotScrollBar;

		/// <summary>
		/// Column group scroll bar.
		/// </summary>
        private Infragistics.Win.UltraWinScrollBar.ScrollBarInfo columnGroupScrollBar;

		/// <summary>
		/// Pointer to the delegate that processes the Changed event of the parent ultracalendarinfo.
		/// </summary>
		private CalendarInfoChangedEventHandler calendarInfoChangedEventHandler;

		/// <summary>
		/// Reminder image associated with appointments that have a reminder set.
		/// </summary>
		private Image reminderImage = null;
		
		/// <summary>
		/// Arrow image that is displayed on days whose time slots extend above the time slot display.
		/// </summary>
		private Image moreItemsUpImage = null;

		/// <summary>
		/// Arrow image that is displayed on days whose time slots extend below the time slot display.
		/// </summary>
		private Image moreItemsDownImage = null;

		/// <summary>
		/// Flag indicating when the cached moreitems images need to be dirtied.
		/// </summary>
		private bool moreItemsImagesDirty;

		/// <summary>
		/// Flag indication whether the up moreItems indicator is displayed above a dayview area.
		/// </summary>
		private bool showMoreItemsUpIndicator = false;
        
        /// <summary>
		/// Flag indication whether the down moreItems indicator is displayed above a dayview area.
		/// </summary>
		private bool showMoreItemsDownIndicator = false;
        
        /// <summary>
		/// Flag indicating whether the control should automatically switch to edit appointment 
		/// mode when a new appointment is added
		/// </summary>
		private bool autoAppointmentCreate = false;
		
        /// <summary>
		/// Appointment that we automaticall created and opened for editing. This is just to keep 
		/// track of it and didn't add it the first time. If the user taps somewhere else, then 
		/// we should delete it.
		/// </summary>
		private Appointment autoCreatedAppointment = null;
		
        /// <summary>
		/// Internal EventManager class that manages the layout of the appointments in the 
		/// DayViewUIElement.
		/// </summary>
		private DayViewEventManager eventManager;
		
        /// <summary>
		/// We use a separate EventManager for the All Day Events section of the DayView,
		/// </summary>
		private AllDayEventManager allDayEventManager;

		/// <summary>
		/// Resize information for the appointment being resized. These UIElements load these
		/// with the appropriate resizeinfo since they know a lot data, such as start x and y of
		/// the resize, and appointment, etc., that we cannot determine within the manager itself.
		/// Then they call apptManager.StartResize(resizeInfo) to put us into resize mode.
		/// </summary>
		private AppointmentResizeData apptResizeData = null;

		/// <summary>
		/// Drag data for appointments being dragged. This is set when a ElementDrag operation
		/// commences and is used to determine whether to process the drag or not in Form DragEnter
		/// and DragDrop events.
		/// </summary>
		AppointmentDragData appointmentDragData = null;

		/// <summary>
		/// SelectableTimeSlot which is the start of the current selection. It's set to the
		/// TimeSlot that we first MouseDown over (even if SingleSelect).
		/// </summary>
		private SelectableTimeSlot	timeSlotPivot;

        /// <summary>
		/// Stores the last time slot there was selected via drag. In single select mode
		/// if the mouse is moved after details elements are clicked then the last time
		/// slot selected via drag is selected.
		/// </summary>
		private SelectableTimeSlot lastTimeSlotSelectedViaDrag = null;

		/// <summary>
		/// Ranges of selected time slots.
		/// </summary>
        private SelectedTimeSlotRange selectedTimeSlotRange;

        /// <summary>
		/// Boolean indicating whether time slots are being selected.
		/// </summary>
		private bool selectingTimeSlots = false;
		
        /// <summary>
		/// Visible day until which the calendar is currently selected. (Do not use SelectedVisibleDays
		/// because the values in that list are obtained from virtual method calls from
		/// SelectedVisibleDays.cs.
		/// </summary>
		private VisibleDay			visibleDayPivot;
        
		private VisibleDay			firstVisibleDaySelected;
        
		private VisibleDay			lastVisibleDaySelected;

		/// <summary>
		/// Appointment whose anchor time slot is fix (is used to fix anchor time slot during appointment 
		/// drag or during appointment resize).
		/// </summary>
		private Appointment appointmentPivot;

		/// <summary>
		/// Holiday whose anchor time slot is fix (is used to fix anchor time slot during appointment 
		/// drag or during appointment resize).
		/// </summary>
		private Holiday holidayPivot;

		
        /// <summary>
		/// Boolean to incate whether the current selection has an appointments/detail element. 
		/// This flag is used to restore selection after the drag ends.
		/// </summary>
		private bool selectAppointmentReceived;

		/// <summary>
		/// This flag is typically used to figure whether an appointment was moved back to its
		/// original position or not. If position is same, it bring up the time slot editor.
		/// </summary>
		private bool appointmentsWereDragged;

		/// <summary>
		/// Checked when the Click event of the control is invoked to determine whether it needs to beep
		/// or not [since the doubleclick notifies the editor this is an extra beep].
		/// </summary>
		private bool doubleClickReceived = false;

		/// <summary>
		/// Tool tip.
		/// </summary>
		private ToolTip toolTip = null;

		/// <summary>
		/// Manages editing of the appointment inplace in the dayview itself.
		/// </summary>
		private InPlaceApptEditManager inPlaceApptEditManager = null;
		
		// Added a member that stores key action mappings for this schedule.
		private UltraDayViewKeyActionMappings keyActionMappings = null;

		// Added a flag to track when a scroll occurs internally such as when electing visible
		// days when the mouse is down in the scroll area. External actions such as users 
		// scrolling the scroll bar or calling PerformAction to scroll a day view will not
		// set this flag and thus cause the selected visible days to adjust accordingly.
		//
		private bool selectedDaysChangeTriggeredInternally = false;

		/// <summary>
		/// When true the TimeSlotDescriptorArea element (besides the portion at the TopLeft of the 
		/// ColumnGroupHeaderArea) will be hiden. The TimeSlot labels will not be displayed and hence 
		/// the width of the element will be approimately what's needed for the TimeSlot Selector.
		/// </summary>
		private bool hideTimeSlotDescriptorArea = false;

		/// <summary>
		///  Returns/sets a boolean that gets or sets whether UltraDayView is in initializing mode or not..
		/// </summary>
		private bool initializing;


		private int minimumVisibleTimeSlots = 0;

		internal IEditableActivity editModeActivity;
		internal IEditableActivity activityEnteringEditMode;

		private Control appointmentEditorControl;

		private bool isInBeforeExitEditMode = false;

		private bool isInitializingComponent;

		private int calculatedTimeSlotHeight = 0;


		#region Multi Time Zone

		private bool additionalTimeZoneVisible = false;

		private string additionalTimeZoneLabel = String.Empty;
		private string currentTimeZoneLabel = String.Empty;
		private TimeSpan additionalTimeZoneUtcOffset = TimeSpan.Zero;

		private TimeSlotsCollection	timeSlotsAdditionalTimeZone = null;

		#endregion // Multi Time Zone

		private DefaultableBoolean appointmentShadowVisible;

		private Timer currentTimeIndicatorTimer;
		private DefaultableBoolean  currentTimeIndicatorVisible;

		private int dayHeaderHeightMinimum;
		private int ownerHeaderHeight;
		private int ownerHeaderHeightVersion;

		private int groupScrollPosition, columnScrollPosition;

		private int maximumVisibleDays;

		private TimeSlotDescriptorLabelStyle timeSlotDescriptorLabelStyle;

		private Owner activeOwner = null;

		private DefaultableBoolean allowColumnResizing;
		private DayViewColumnScrolling columnScrolling;
		private DayViewGroupingStyle groupingStyle;
		private InViewColumnsCollection			inViewColumns;

		private int preferredInViewColumnCount;
		private int preferredInViewGroupCount;
		private int preferredColumnWidth;

		private DefaultableBoolean showOwnerHeader = DefaultableBoolean.Default;

		private bool needColumnGroupScrollbar = false;

		// Added members for the minimum time slot height and minimum header area height.
		// 
		private int minimumTimeSlotHeight = 0;
		private int minimumHeadingAreaHeight = 0;

		internal AllDayEventResizeInfo allDayEventResizeInfo;

		private bool cachedNeededTimeSlotScrollBar;
		private bool inNeedColumnGroupScrollBar;

		private DefaultableBoolean showClickToAddIndicator;

		private float lastTimeSlotMeasureFontSize;
		private float printTimeSlotFontSize;

		private ScrollEventHandler scrollHandler;
		private EventHandler scrollValueChangedHandler;

		private string dayTextFormat = string.Empty;
		private int minimumColumnWidth = DefaultMinimumColumnWidth;
		private bool showDayHeader = true;

		#endregion Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the UltraDayView control.
		/// </summary>
		public UltraDayView()
		{
			// License validation runs first. A FileNotFoundException is swallowed, so construction
			// carries on without a license. Any other exception from Validate still leaves the
			// constructor, and the control is not created.
			try
			{
				// The "as" cast gives null when the returned license is not an UltraLicense. So
				// license can be null here as well as after the caught exception, and anything
				// that reads it must allow for null.
				this.license = LicenseManager.Validate( typeof( UltraDayView ), this ) as Infragistics.Shared.UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
			}

			// AllPaintingInWmPaint with UserPaint means the background is not erased in a separate
			// step and the control draws everything itself. ResizeRedraw invalidates the whole
			// client area on every resize, not just the newly exposed part.
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			// With OptimizedDoubleBuffer off, the framework supplies no back buffer for this
			// control's painting.
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, false );
			// With these two styles the base Control raises Click and DoubleClick itself from the
			// mouse messages. The click handling therefore sees both, which is what
			// doubleClickReceived is checked against.
			this.SetStyle( ControlStyles.StandardClick, true );
			this.SetStyle( ControlStyles.StandardDoubleClick, true );

			// Only the all-day event manager is created here. eventManager is not assigned in the
			// constructor, so code that runs early must not assume it exists.
			this.allDayEventManager = new AllDayEventManager( this );
		}

		#endregion Constructor

		#region About

		/// <summary>
		/// Displays the About dialog at design time.
		/// </summary>
		[ DesignOnly( true ) ]
		[ LocalizedDescription("LD_UltraDayView_P_About") ]
		[ LocalizedCategory("LC_Design") ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ ParenthesizePropertyName( true ) ]
		[ Editor( typeof( AboutDialogEditor ), typeof( UITypeEditor ) ) ]
		public object About
		{
			// This always returns null. The property exists only so the designer shows an About
			// entry whose editor opens the dialog. It is design-only and hidden from
			// serialization, so nothing is written to the designer file.
			get { return null; }
		}

		#endregion About

		#region IUltraLicensedComponent

		/// <summary>
		/// This is an explicit implementation, reachable only through an IUltraLicensedComponent
		/// reference. It returns null when validation in the constructor threw
		/// FileNotFoundException or returned a license of another type.
		/// </summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion IUltraLicensedComponent

		#region Events

		/// <summary>
		/// Occurs before an appointment is edited.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentEdited") ]
		public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited
		{
			// Handlers are kept in the Component's shared EventHandlerList under a per-event key
			// instead of a delegate field, so events with no subscribers cost no storage. The
			// matching On method must read the list with the same key, or its subscribers never
			// run.
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTEDITED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTEDITED, value ); }
		}

		/// <summary>
		/// Occurs after an appointment is edited.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterAppointmentEdited") ]
		public event AfterAppointmentEditedEventHandler AfterAppointmentEdited
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTEDITED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTEDITED, value ); }
		}

		/// <summary>
		/// Occurs before appointments are moved.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentsMoved") ]
		public event BeforeAppointmentsMovedEventHandler BeforeAppointmentsMoved
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTSMOVED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTSMOVED, value ); }
		}

		/// <summary>
		/// Occurs after appointments are moved.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterAppointmentsMoved") ]
		public event AfterAppointmentsMovedEventHandler AfterAppointmentsMoved
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTSMOVED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTSMOVED, value ); }
		}

		/// <summary>
		/// Occurs before an appointment is resized.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentResized") ]
		public event BeforeAppointmentResizedEventHandler BeforeAppointmentResized
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTRESIZED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTRESIZED, value ); }
		}

		/// <summary>
		/// Occurs after an appointment is resized.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterAppointmentResized") ]
		public event AfterAppointmentResizedEventHandler AfterAppointmentResized
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTRESIZED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTRESIZED, value ); }
		}

		/// <summary>
		/// Occurs before the time slot selection changes.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeTimeSlotSelectionChanged") ]
		public event BeforeTimeSlotSelectionChangedEventHandler BeforeTimeSlotSelectionChanged
		{
			add { this.Events.AddHandler( EVENT_BEFORETIMESLOTSELECTIONCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORETIMESLOTSELECTIONCHANGED, value ); }
		}

		/// <summary>
		/// Occurs after the time slot selection changes.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterTimeSlotSelectionChanged") ]
		public event AfterTimeSlotSelectionChangedEventHandler AfterTimeSlotSelectionChanged
		{
			add { this.Events.AddHandler( EVENT_AFTERTIMESLOTSELECTIONCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERTIMESLOTSELECTIONCHANGED, value ); }
		}

		/// <summary>
		/// Occurs before an appointment tooltip is displayed.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentToolTipDisplayed") ]
		public event BeforeAppointmentToolTipDisplayedEventHandler BeforeAppointmentToolTipDisplayed
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED, value ); }
		}

		/// <summary>
		/// Occurs before a holiday tooltip is displayed.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeHolidayToolTipDisplayed") ]
		public event BeforeHolidayToolTipDisplayedEventHandler BeforeHolidayToolTipDisplayed
		{
			add { this.Events.AddHandler( EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED, value ); }
		}

		/// <summary>
		/// Occurs before appointments are deleted.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeAppointmentsDeleted") ]
		public event BeforeAppointmentsDeletedEventHandler BeforeAppointmentsDeleted
		{
			add { this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTSDELETED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTSDELETED, value ); }
		}

		/// <summary>
		/// Occurs after appointments are deleted.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterAppointmentsDeleted") ]
		public event AfterAppointmentsDeletedEventHandler AfterAppointmentsDeleted
		{
			add { this.Events.AddHandler( EVENT_AFTERAPPOINTMENTSDELETED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTSDELETED, value ); }
		}

		/// <summary>
		/// Occurs before the control scrolls.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforeScroll") ]
		public event BeforeDayViewScrollEventHandler BeforeScroll
		{
			add { this.Events.AddHandler( EVENT_BEFORESCROLL, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORESCROLL, value ); }
		}

		/// <summary>
		/// Occurs after the control scrolls.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterScroll") ]
		public event AfterDayViewScrollEventHandler AfterScroll
		{
			add { this.Events.AddHandler( EVENT_AFTERSCROLL, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERSCROLL, value ); }
		}

		/// <summary>
		/// Occurs when a visible day is initialized.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_InitializeVisibleDay") ]
		public event InitializeVisibleDayEventHandler InitializeVisibleDay
		{
			add { this.Events.AddHandler( EVENT_INITIALIZEVISIBLEDAY, value ); }
			remove { this.Events.RemoveHandler( EVENT_INITIALIZEVISIBLEDAY, value ); }
		}

		/// <summary>
		/// Occurs before the active owner changes.
		/// </summary>
		[ LocalizedDescription("LD_E_BeforeActiveOwnerChanged") ]
		public event BeforeActiveOwnerChangedEventHandler BeforeActiveOwnerChanged
		{
			add { this.Events.AddHandler( EVENT_BEFOREACTIVEOWNERCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREACTIVEOWNERCHANGED, value ); }
		}

		/// <summary>
		/// Occurs after the active owner changes.
		/// </summary>
		[ LocalizedDescription("LD_E_AfterActiveOwnerChanged") ]
		public event AfterActiveOwnerChangedEventHandler AfterActiveOwnerChanged
		{
			add { this.Events.AddHandler( EVENT_AFTERACTIVEOWNERCHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERACTIVEOWNERCHANGED, value ); }
		}

		/// <summary>
		/// Occurs after an action is performed.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AfterPerformAction") ]
		public event AfterDayViewPerformActionEventHandler AfterPerformAction
		{
			add { this.Events.AddHandler( EVENT_AFTERPERFORMACTION, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERPERFORMACTION, value ); }
		}

		/// <summary>
		/// Occurs before an action is performed.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_BeforePerformAction") ]
		public event BeforeDayViewPerformActionEventHandler BeforePerformAction
		{
			add { this.Events.AddHandler( EVENT_BEFOREPERFORMACTION, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREPERFORMACTION, value ); }
		}

		/// <summary>
		/// Occurs when dragging of appointments is complete.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_E_AppointmentsDragComplete") ]
		public event AppointmentsDragCompleteEventHandler AppointmentsDragComplete
		{
			add { this.Events.AddHandler( EVENT_APPOINTMENTSDRAGCOMPLETE, value ); }
			remove { this.Events.RemoveHandler( EVENT_APPOINTMENTSDRAGCOMPLETE, value ); }
		}

		#endregion Events

		#region Event Raisers

		/// <summary>
		/// Raises the BeforeAppointmentEdited event.
		/// </summary>
		protected virtual void OnBeforeAppointmentEdited( CancelableAppointmentEventArgs e )
		{
			// e is checked before the handler lookup, so passing null throws even when nothing is
			// subscribed. The two-argument ArgumentNullException takes the parameter name first
			// and the message second. An override of any of these On methods that does not call
			// the base method stops the event from reaching subscribers.
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			// The EventHandlerList returns the combined delegate stored under this key, or null
			// when nobody is subscribed, which is why the null check follows. Delegates are
			// immutable, so handlers added or removed while this one runs do not change the call
			// below.
			BeforeAppointmentEditedEventHandler handler = (BeforeAppointmentEditedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTEDITED ];
			// Subscribers run synchronously, in the order they were added. If one throws, the rest
			// are skipped and the exception reaches whoever raised the event. Because e is a
			// reference, the caller sees any change a handler made to it, including a
			// cancellation, once this returns.
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterAppointmentEdited event.
		/// </summary>
		protected virtual void OnAfterAppointmentEdited( AppointmentEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_61") );

			AfterAppointmentEditedEventHandler handler = (AfterAppointmentEditedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTEDITED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeAppointmentsMoved event.
		/// </summary>
		protected virtual void OnBeforeAppointmentsMoved( CancelableAppointmentsEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_62") );

			BeforeAppointmentsMovedEventHandler handler = (BeforeAppointmentsMovedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTSMOVED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterAppointmentsMoved event.
		/// </summary>
		protected virtual void OnAfterAppointmentsMoved( AfterAppointmentsMovedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_63") );

			AfterAppointmentsMovedEventHandler handler = (AfterAppointmentsMovedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTSMOVED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeAppointmentResized event.
		/// </summary>
		protected virtual void OnBeforeAppointmentResized( BeforeAppointmentResizedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_64") );

			BeforeAppointmentResizedEventHandler handler = (BeforeAppointmentResizedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTRESIZED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterAppointmentResized event.
		/// </summary>
		protected virtual void OnAfterAppointmentResized( AppointmentEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_65") );

			AfterAppointmentResizedEventHandler handler = (AfterAppointmentResizedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTRESIZED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeTimeSlotSelectionChanged event.
		/// </summary>
		protected virtual void OnBeforeTimeSlotSelectionChanged( BeforeTimeSlotSelectionChangedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_66") );

			BeforeTimeSlotSelectionChangedEventHandler handler = (BeforeTimeSlotSelectionChangedEventHandler)this.Events[ EVENT_BEFORETIMESLOTSELECTIONCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterTimeSlotSelectionChanged event.
		/// </summary>
		protected virtual void OnAfterTimeSlotSelectionChanged( EventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_67") );

			AfterTimeSlotSelectionChangedEventHandler handler = (AfterTimeSlotSelectionChangedEventHandler)this.Events[ EVENT_AFTERTIMESLOTSELECTIONCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeAppointmentToolTipDisplayed event.
		/// </summary>
		protected virtual void OnBeforeAppointmentToolTipDisplayed( BeforeAppointmentToolTipDisplayedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_68") );

			BeforeAppointmentToolTipDisplayedEventHandler handler = (BeforeAppointmentToolTipDisplayedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeHolidayToolTipDisplayed event.
		/// </summary>
		protected virtual void OnBeforeHolidayToolTipDisplayed( BeforeHolidayToolTipDisplayedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_68") );

			BeforeHolidayToolTipDisplayedEventHandler handler = (BeforeHolidayToolTipDisplayedEventHandler)this.Events[ EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeAppointmentsDeleted event.
		/// </summary>
		protected virtual void OnBeforeAppointmentsDeleted( BeforeAppointmentsDeletedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_69") );

			BeforeAppointmentsDeletedEventHandler handler = (BeforeAppointmentsDeletedEventHandler)this.Events[ EVENT_BEFOREAPPOINTMENTSDELETED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterAppointmentsDeleted event.
		/// </summary>
		protected virtual void OnAfterAppointmentsDeleted( EventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_70") );

			AfterAppointmentsDeletedEventHandler handler = (AfterAppointmentsDeletedEventHandler)this.Events[ EVENT_AFTERAPPOINTMENTSDELETED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeScroll event.
		/// </summary>
		protected virtual void OnBeforeScroll( BeforeDayViewScrollEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_71") );

			BeforeDayViewScrollEventHandler handler = (BeforeDayViewScrollEventHandler)this.Events[ EVENT_BEFORESCROLL ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterScroll event.
		/// </summary>
		protected virtual void OnAfterScroll( AfterDayViewScrollEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_72") );

			AfterDayViewScrollEventHandler handler = (AfterDayViewScrollEventHandler)this.Events[ EVENT_AFTERSCROLL ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the InitializeVisibleDay event.
		/// </summary>
		protected virtual void OnInitializeVisibleDay( VisibleDayEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_72") );

			InitializeVisibleDayEventHandler handler = (InitializeVisibleDayEventHandler)this.Events[ EVENT_INITIALIZEVISIBLEDAY ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforeActiveOwnerChanged event.
		/// </summary>
		protected virtual void OnBeforeActiveOwnerChanged( BeforeActiveOwnerChangedEventArgs e )
		{
			// The single-argument ArgumentNullException treats its string as the parameter name
			// and uses the framework's default message.
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			BeforeActiveOwnerChangedEventHandler handler = (BeforeActiveOwnerChangedEventHandler)this.Events[ EVENT_BEFOREACTIVEOWNERCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterActiveOwnerChanged event.
		/// </summary>
		protected virtual void OnAfterActiveOwnerChanged( AfterActiveOwnerChangedEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			AfterActiveOwnerChangedEventHandler handler = (AfterActiveOwnerChangedEventHandler)this.Events[ EVENT_AFTERACTIVEOWNERCHANGED ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AfterPerformAction event.
		/// </summary>
		protected virtual void OnAfterPerformAction( AfterDayViewPerformActionEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			AfterDayViewPerformActionEventHandler handler = (AfterDayViewPerformActionEventHandler)this.Events[ EVENT_AFTERPERFORMACTION ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the BeforePerformAction event.
		/// </summary>
		protected virtual void OnBeforePerformAction( BeforeDayViewPerformActionEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			BeforeDayViewPerformActionEventHandler handler = (BeforeDayViewPerformActionEventHandler)this.Events[ EVENT_BEFOREPERFORMACTION ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// Raises the AppointmentsDragComplete event.
		/// </summary>
		protected virtual void OnAppointmentsDragComplete( AppointmentsDragCompleteEventArgs e )
		{
			if ( e == null )
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			AppointmentsDragCompleteEventHandler handler = (AppointmentsDragCompleteEventHandler)this.Events[ EVENT_APPOINTMENTSDRAGCOMPLETE ];
			if ( handler != null )
				handler( this, e );
		}

		#endregion Event Raisers
    }

	#endregion UltraDayView Class
}
