/*
 * Implements a borderless desktop calendar window that hosts three calendar view forms (day, week
 * and month) as tabs under a tabbed MDI manager, next to a multi-month navigator, an events grid
 * and a task pane. A single calendar data object, a main-form reference and a synchronizer are
 * kept in static fields, so every instance of this form shares them. Assigning CalendarInfo passes
 * the calendar data to the three view forms and the navigator, then subscribes this form to that
 * object's appointment, change and selection events. The three view forms must exist before
 * CalendarInfo is assigned. A tooltip form is created on demand and rebuilt whenever it has been
 * disposed, and string keys identify the view-settings menu tools.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Principal;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;

using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Tasks.v1.Data;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo.Data;
using System.Xml.Serialization;
using HtmlAgilityPack;
using System.Data.SqlClient;
using DDay.iCal;
using System.Security.Cryptography;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
        /// <summary>
        /// Raised by other code in this class; nothing shown here fires it, so callers learn only
        /// that someone subscribed, not when it is raised.
        /// </summary>
        public event EventHandler ShowMainWindow;
        public event EventHandler HideDesktopCalendar;
        public event EventHandler SwitchToMiniMode;


        #region Member Variables

        /// <summary>
        /// Static, so one calendar data object is shared by every FormDesktopCalendar; it is null
        /// until the CalendarInfo setter assigns it.
        /// </summary>
        private static UltraCalendarInfo m_calendarInfo = null;

        /// <summary>
        /// Static like the calendar data: setting MainForm on any instance replaces the reference
        /// seen by all instances.
        /// </summary>
        private static FormMain m_mainForm = null;
        /// <summary>
        /// Static and write-only from outside through the Synchronizer property, so the last
        /// assignment from any instance wins.
        /// </summary>
        private static CalendarSynchronizer m_synchronizer = null;

        //Toolbars//
        private StateButtonTool m_moveResizeEventTool = null;

        //Docking Panes//
        private DockablePaneBase m_taskPane = null;

        //View Forms//
        private FormDayView m_formDayView = null;
        /// <summary>
        /// Together with the day and month view fields, this is the form the Is...ViewActive
        /// properties compare against the active MDI tab, so it must be the same instance that was
        /// added as a tab.
        /// </summary>
        private FormWeekView m_formWeekView = null;
        private FormMonthView m_formMonthView = null;


        /// <summary>
        /// Defaults to false; only a plain flag with no logic attached to it here.
        /// </summary>
        private bool m_appointmentDragInProgress = false;

        /// <summary>
        /// Exposed unchanged through the Initialized property; nothing here sets it except that
        /// property.
        /// </summary>
        private bool m_initialized = false;

        //Tooltip//
        private object m_tooltipObject = null;
        /// <summary>
        /// Read it through the FormTooltip property, which recreates it when it is null or
        /// disposed; reading this field directly can yield null or a disposed form.
        /// </summary>
        private FormTooltip m_formTooltip = null;
        private Rectangle m_tooltipRect;
        /// <summary>
        /// Day here is the schedule library's Day type, fixed by the using alias at the top, not
        /// any other type of the same name from the other imported libraries.
        /// </summary>
        private Day m_hoveredDay = null;

        private const int SHOW_BORDER_TOLERANCE = 8;

        #endregion Member Variables

        #region Properties

        /// <summary>
        /// Straight read and write of m_processEvents; setting it runs no other code, so anything
        /// that depends on the flag picks up the new value only when it next reads it.
        /// </summary>
        public bool ProcessEvents
        {
            get { return m_processEvents; }
            set
            {
                m_processEvents = value;
            }
        }


        /// <summary>
        /// Write-only: stores the path in m_userWindowLayoutFile and loads nothing when set, so the
        /// path takes effect only when other code reads that field.
        /// </summary>
        public string DockingFile
        {
            set
            {
                m_userWindowLayoutFile = value;
            }
        }

        /// <summary>
        /// A plain flag with no side effects in either accessor; callers set it and read it back.
        /// </summary>
        public bool Initialized
        {
            get
            {
                return m_initialized;
            }
            set
            {
                m_initialized = value;
            }
        }

        /// <summary>
        /// Write-only and assigns a static field, so setting it through one instance changes the
        /// main form reference for every instance.
        /// </summary>
        public FormMain MainForm
        {
            set
            {
                m_mainForm = value;
            }
        }

        /// <summary>
        /// Returns the field as is, so it is null until the month view form has been created.
        /// </summary>
        public FormMonthView MonthView
        {
            get
            {
                return m_formMonthView;
            }
        }
        public FormWeekView WeekView
        {
            get
            {
                return m_formWeekView;
            }
        }
        public FormDayView DayView
        {
            get
            {
                return m_formDayView;
            }
        }
        /// <summary>
        /// False when no tab is active; otherwise true only when the active tab's form is the same
        /// object as m_formDayView, a reference comparison rather than a check of the form's type.
        /// </summary>
        public bool IsDayViewActive
        {
            get
            {
                bool active = false;
                // ActiveTab can be null, for example when no MDI tabs are open, which is why it is
                // checked before reading tab.Form.
                MdiTab tab = this.ultraTabbedMdiManager.ActiveTab;
                if(tab != null)
                {
                    active = tab.Form == this.m_formDayView;
                }
                return active;
            }
        }
        /// <summary>
        /// Same test as IsDayViewActive, applied to the week view form; at most one of the three
        /// properties can be true at a time because each compares the single active tab.
        /// </summary>
        public bool IsWeekViewActive
        {
            get
            {
                bool active = false;
                MdiTab tab = this.ultraTabbedMdiManager.ActiveTab;
                if(tab != null)
                {
                    active = tab.Form == this.m_formWeekView;
                }
                return active;
            }
        }
        /// <summary>
        /// Same test again for the month view form; returns false when there is no active tab.
        /// </summary>
        public bool IsMonthViewActive
        {
            get
            {
                bool active = false;
                MdiTab tab = this.ultraTabbedMdiManager.ActiveTab;
                if(tab != null)
                {
                    active = tab.Form == this.m_formMonthView;
                }
                return active;
            }
        }

        /// <summary>
        /// Lazily builds the tooltip window: a new FormTooltip is created on first use and again
        /// after the previous one was disposed, because a disposed form cannot be shown again.
        /// </summary>
        private FormTooltip FormTooltip
        {
            get
            {
                // Both conditions matter: null covers first use, and IsDisposed covers a tooltip
                // form that was closed after being shown.
                if(m_formTooltip == null || m_formTooltip.IsDisposed)
                {
                    m_formTooltip = new FormTooltip();
                    // Handlers are attached only inside this branch, so repeated reads of the
                    // property do not stack duplicate subscriptions on the same tooltip instance.
                    m_formTooltip.LocationChanged += new EventHandler(formTooltip_LocationChanged);
                    m_formTooltip.SizeChanged += new System.EventHandler(formTooltip_SizeChanged);
                    FormTooltip.HideTooltipCommanded += new EventHandler(FormTooltip_HideTooltipCommanded);
                }
                // The returned form is never null or disposed at this point, because the branch
                // above replaces either case.
                return m_formTooltip;
            }
        }

        #endregion Properties

        #region Public Properties
        /// <summary>
        /// Write-only entry point that connects one calendar data object to every view: the day,
        /// week and month forms, the multi-month navigator and the static m_calendarInfo. It
        /// expects a non-null value, because event handlers are attached to it right after the
        /// views are updated.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            set
            {
                // The navigator's current CalendarInfo serves as the record of what was last
                // assigned, so assigning the same object again does nothing and does not subscribe
                // the handlers a second time.
                if(this.ultraMonthViewMulti.CalendarInfo != value)
                {
                    m_calendarInfo = value;
                    // The three view form fields are dereferenced without a null check, so those
                    // forms must already exist when this setter runs.
                    m_formDayView.CalendarInfo = m_calendarInfo;
                    m_formWeekView.CalendarInfo = m_calendarInfo;
                    m_formMonthView.CalendarInfo = m_calendarInfo;
                    // The navigator is updated after the view forms, and its value is what the
                    // guard above compares on the next assignment.
                    this.ultraMonthViewMulti.CalendarInfo = value;
                    // These four subscriptions are added once for each distinct calendar object
                    // assigned, and they are what let this form react to appointments being added
                    // or removed, to general calendar changes and to changes in the selected date
                    // range.
                    m_calendarInfo.AfterAppointmentAdded += new AppointmentEventHandler(calendarInfo_AfterAppointmentAdded);
                    m_calendarInfo.AfterAppointmentRemoved += new EventHandler(calendarInfo_AfterAppointmentRemoved);
                    m_calendarInfo.CalendarInfoChanged += new CalendarInfoChangedEventHandler(calendarInfo_CalendarInfoChanged);
                    m_calendarInfo.AfterSelectedDateRangeChange += new EventHandler(calendarInfo_AfterSelectedDateRangeChange);
                }
            }
        }
        /// <summary>
        /// Write-only; it assigns a static field, so the synchronizer is shared by all instances of
        /// this form.
        /// </summary>
        public CalendarSynchronizer Synchronizer
        {
            set
            {
                m_synchronizer = value;
            }
        }

        #endregion Public Properties

        #region ToolView Tool Events

        #region Day View Settings Tools
        private bool m_displaySettingsChanging = false;

        //----Menu----//
        private PopupMenuTool m_toolViewDayViewSettings;

        //Visible Days-----------------------------------//
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays1;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays2;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays3;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays4;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays5;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays6;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays7;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays8;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays9;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays10;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays11;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays12;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays13;
        private StateButtonTool m_toolViewDayViewSettingsVisibleDays14;

        /// <summary>
        /// Keys for the day view settings tools. The visible-days keys are plain texts such as "1
        /// Day" through "14 Days", and they must not match any other tool key in the same toolbar
        /// manager.
        /// </summary>
        private const string KEY_VIEWDAYVIEWSETTINGS = "Day View Settings";
        /// <summary>
        /// Singular "Day" only for the one-day key; the others read "2 Days" through "14 Days", one
        /// key for each count from 1 to 14 to match the fourteen state buttons above.
        /// </summary>
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS1 = "1 Day";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS2 = "2 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS3 = "3 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS4 = "4 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS5 = "5 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS6 = "6 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS7 = "7 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS8 = "8 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS9 = "9 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS10 = "10 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS11 = "11 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS12 = "12 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS13 = "13 Days";
        private const string KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS14 = "14 Days";
        //Time Slot Length---------------------------------//
        private PopupMenuTool m_toolViewDayViewSettingsTimeSlotLength;
        /// <summary>
        /// Twelve time slot lengths are offered: 1, 2, 3, 4, 5, 6, 10, 12, 15, 20, 30 and 60
        /// minutes, each of which divides an hour evenly.
        /// </summary>
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength1;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength2;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength3;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength4;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength5;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength6;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength10;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength12;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength15;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength20;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength30;
        private StateButtonTool m_toolViewDayViewSettingsTimeSlotLength60;
        /// <summary>
        /// Public prefix shared by every day-view time slot key, so other code can recognise these
        /// keys by prefix or compare them exactly.
        /// </summary>
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH = "Day View Time Slot Length";
        /// <summary>
        /// Each length key is the prefix plus the minutes text; for example, the 15 key is "Day
        /// View Time Slot Length" + " 15 Minutes", which gives "Day View Time Slot Length 15
        /// Minutes".
        /// </summary>
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH1 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 1 Minute";
        /// <summary>
        /// Plural "Minutes" from 2 upward; only the 1-minute key uses the singular, so building a
        /// key from a number must reproduce that difference to match these constants.
        /// </summary>
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH2 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 2 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH3 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 3 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH4 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 4 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH5 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 5 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH6=
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 6 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH10 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 10 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH12 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 12 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH15 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 15 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH20 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH+ " 20 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH30 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 30 Minutes";
        public const string KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH60 =
            KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " 60 Minutes";
        //--Combine Calendars------------------------------//
        private StateButtonTool m_toolViewDayViewSettingsOverlayModeEnabled;
        /// <summary>
        /// The overlay tools are a three-way choice: calendars combined (overlay enabled), or
        /// overlay disabled and grouped either by date or by calendar.
        /// </summary>
        private StateButtonTool m_toolViewDayViewSettingsOverlayModeDisabledGroupByDate;
        private StateButtonTool m_toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar;
        /// <summary>
        /// The "Day View" prefix keeps these keys distinct from the month view's combine-calendars
        /// key, since tool keys share one namespace.
        /// </summary>
        private const string KEY_VIEWDAYVIEWSETTINGSCOMBINECALENDARS = "Day View Combine Calendars";
        private const string KEY_VIEWDAYVIEWSETTINGSGROUPBYDATE = "Day View Group By Date";
        private const string KEY_VIEWDAYVIEWSETTINGSGROUPBYCALENDAR = "Day View Group By Calendar";
        //--Display----------------------------------------//
        private StateButtonTool m_toolViewDayViewSettingsShowDescription;
        private StateButtonTool m_toolViewDayViewSettingsShowTimes;
        /// <summary>
        /// The two display toggles control whether appointment descriptions and appointment times
        /// are shown in the day view.
        /// </summary>
        private const string KEY_VIEWDAYVIEWSETTINGSSHOWDESCRIPTIONS = "Day View Show Descriptions";
        private const string KEY_VIEWDAYVIEWSETTINGSSHOWTIMES = "Day View Show Times";

        #endregion Day View Settings Tools

        #region Week View Settings Tools

        //----Menu----//
        // private PopupMenuTool m_toolViewWeekViewSettings;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        //Week View Mode-----------------------------------//
        // private StateButtonTool m_toolViewWeekViewSettingsShowDaysInColumns;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsShowDaysInGrid;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        // private const string KEY_VIEWWEEKVIEWSETTINGS = "Week View Settings";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        /// <summary>
        /// Columns and grid are the two week view layouts, each with its own key.
        /// </summary>
        // private const string KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINCOLUMNS = "Show Days in Columns";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private const string KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINGRID = "Show Days in Grid";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        //Visible Week Days--------------------------------//
        // private StateButtonTool m_toolViewWeekViewSettingsEntireWeek;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsWeekdays;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsWorkDays;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        /// <summary>
        /// Entire week, weekdays and work days are the three choices for which days the week view
        /// shows.
        /// </summary>
        // private const string KEY_VIEWWEEKVIEWSETTINGSENTIREWEEK = "Entire Week";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private const string KEY_VIEWWEEKVIEWSETTINGSWEEKDAYS = "Weekdays";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private const string KEY_VIEWWEEKVIEWSETTINGSWORKDAYS = "Work Days";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        //Time Slot Length---------------------------------//
        // private PopupMenuTool m_toolViewWeekViewSettingsTimeSlotLength;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        /// <summary>
        /// Same set of lengths as the day view, each paired with a "Week View" key of the same
        /// minutes.
        /// </summary>
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength1;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength2;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength3;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength4;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength5;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength6;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength10;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength12;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength15;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength20;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength30;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsTimeSlotLength60;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        /// <summary>
        /// Private, unlike the day view prefix, but the public keys built from it expose the full
        /// text anyway.
        /// </summary>
        // private const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH = "Week View Time Slot Length";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH1 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 1 Minute";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH2 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 2 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH3 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 3 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH4 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 4 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH5 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 5 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH6 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 6 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH10 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 10 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH12 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 12 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH15 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 15 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH20 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 20 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH30 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 30 Minutes";
        // public const string KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH60 =  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
            // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " 60 Minutes";

        //--Combine Calendars------------------------------//
        // private StateButtonTool m_toolViewWeekViewSettingsOverlayModeEnabled;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        /// <summary>
        /// Matches the day view's three overlay choices, but with "Week View" keys so the two menus
        /// stay distinct.
        /// </summary>
        // private StateButtonTool m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        // private const string KEY_VIEWWEEKVIEWSETTINGSCOMBINECALENDARS = "Week View Combine Calendars";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private const string KEY_VIEWWEEKVIEWSETTINGSGROUPBYDATE = "Week View Group By Date";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private const string KEY_VIEWWEEKVIEWSETTINGSGROUPBYCALENDAR = "Week View Group By Calendar";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        //--Display----------------------------------------//
        // private StateButtonTool m_toolViewWeekViewSettingsShowDescription;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private StateButtonTool m_toolViewWeekViewSettingsShowTimes;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        // private const string KEY_VIEWWEEKVIEWSETTINGSSHOWDESCRIPTIONS = "Week View Show Descriptions";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs
        // private const string KEY_VIEWWEEKVIEWSETTINGSSHOWTIMES = "Week View Show Times";  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        #endregion Week View Settings Tools

        #region Month View Settings Tools
        //----Menu----//
        private PopupMenuTool m_toolViewMonthViewSettings;

        //Visible Weeks-----------------------------------//
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeksWholeMonth;
        /// <summary>
        /// Submenu holding the whole-month choice and sixteen fixed week counts.
        /// </summary>
        private PopupMenuTool m_toolViewMonthViewSettingsVisibleWeeks;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks1;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks2;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks3;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks4;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks5;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks6;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks7;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks8;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks9;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks10;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks11;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks12;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks13;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks14;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks15;
        private StateButtonTool m_toolViewMonthViewSettingsVisibleWeeks16;

        private const string KEY_VIEWMONTHVIEWSETTINGS = "Month View Settings";
        /// <summary>
        /// Unlike the day-view keys, these month keys carry no view prefix, so "Visible Weeks",
        /// "Whole Month" and "1 Week" through "16 Weeks" must stay unique among all tool keys on
        /// their own.
        /// </summary>
        private const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS = "Visible Weeks";
        private const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKSWHOLEMONTH = "Whole Month";
        /// <summary>
        /// Public, so code that handles tool clicks can compare against these week-count keys; "1
        /// Week" is the only singular form.
        /// </summary>
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS1 = "1 Week";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS2 = "2 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS3 = "3 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS4 = "4 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS5 = "5 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS6 = "6 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS7 = "7 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS8 = "8 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS9 = "9 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS10 = "10 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS11 = "11 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS12 = "12 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS13 = "13 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS14 = "14 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS15 = "15 Weeks";
        public const string KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS16 = "16 Weeks";

        //--Display----------------------------------------//
        private StateButtonTool m_toolViewMonthViewSettingsCompressWeekends;
        private StateButtonTool m_toolViewMonthViewSettingsShowFullDates;
        private StateButtonTool m_toolViewMonthViewSettingsShowWeekHeader;

        /// <summary>
        /// Month display toggles: compressing weekends, showing full dates and showing the week
        /// header, each a separate on/off state button.
        /// </summary>
        private const string KEY_VIEWMONTHVIEWSETTINGSCOMPRESSWEEKENDS = "Compress Weekends";
        private const string KEY_VIEWMONTHVIEWSETTINGSSHOWFULLDATES = "Show Full Dates";
        private const string KEY_VIEWMONTHVIEWSETTINGSSHOWWEEKHEADER = "Show Week Header";


        //--Combine Calendars------------------------------//
        private StateButtonTool m_toolViewMonthViewSettingsOverlayModeEnabled;

        /// <summary>
        /// The combine-calendars key carries the "Month View" prefix, so it stays distinct from the
        /// day view key of the same kind.
        /// </summary>
        private const string KEY_VIEWMONTHVIEWSETTINGSCOMBINECALENDARS = "Month View Combine Calendars";
        /// <summary>
        /// The maximum-calendars key is a menu key, and the eight keys below append a count from 1
        /// to 8 to the same text, for example "Month View Maximum Calendars In View 3".
        /// </summary>
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW = "Month View Maximum Calendars In View";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW1 = "Month View Maximum Calendars In View 1";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW2 = "Month View Maximum Calendars In View 2";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW3 = "Month View Maximum Calendars In View 3";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW4 = "Month View Maximum Calendars In View 4";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW5 = "Month View Maximum Calendars In View 5";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW6 = "Month View Maximum Calendars In View 6";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW7 = "Month View Maximum Calendars In View 7";
        private const string KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW8 = "Month View Maximum Calendars In View 8";
        #endregion Month View Settings Tools

        #endregion ToolView Tool Events

        #region Controls

        /// <summary>
        /// The navigator whose CalendarInfo the CalendarInfo setter both updates and uses as its
        /// guard against assigning the same object twice.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMultiMonth;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar ultraTrackBarOpacity;
        /// <summary>
        /// Grid for the events list, bound to ultraDataSourceEvents below.
        /// </summary>
        private ControlGrid ultraGridEvents;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceEvents;
        // private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;  // declared in FormDesktopCalendar.WeekViewSettingsMenu.cs

        #endregion Controls

        #region Designer Code
        private IContainer components;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDesktopCalendar_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDesktopCalendar_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDesktopCalendar_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormDesktopCalendar_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel;
        private Infragistics.Win.UltraWinDock.AutoHideControl _FormDesktopCalendarAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormDesktopCalendarUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormDesktopCalendarUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormDesktopCalendarUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormDesktopCalendarUnpinnedTabAreaLeft;
        private ControlTasks controlTasks;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        /// <summary>
        /// Hosts the day, week and month forms as tabs; its ActiveTab is what the Is...ViewActive
        /// properties read.
        /// </summary>
        private UltraTabbedMdiManager ultraTabbedMdiManager;
        /// <summary>
        /// Five independent WinForms timers; each runs on the UI thread, so its Tick handlers can
        /// touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Timer timerWindowState;
        private System.Windows.Forms.Timer timerTooltip;
        private System.Windows.Forms.Timer timerDateTooltip;
        private System.Windows.Forms.Timer timerRefreshList;

        #endregion Designer Code
    }
}
