/*
 * Shows one week of a shared calendar. It uses either a day-column view or a week-grid view, with
 * a date navigator strip docked above them. Assigning CalendarInfo hooks the calendar's
 * selected-range change. That change drives ShowWeek, which finds the week's first day, filters
 * its days by program settings, loads them into the day view and updates the navigator's range.
 * Navigator buttons and Ctrl+arrow keys step by seven days, as do plain arrows at the edge of the
 * shown days. Zoom buttons and the mouse wheel change the time slot length through the parent
 * form's menu items, and UpdateZoomEnabled then decides which zoom buttons stay usable. Control
 * events are re-raised through the form's own public events, and appointment resizes and edits
 * open and commit entries on the shared undo stack.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using DayOfWeek = System.DayOfWeek;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;


namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for WeekView.
    /// </summary>
    public class FormWeekView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Calendar data shared by both views. It is set only through CalendarInfo, and ShowWeek,
        /// the selection handler and the zoom handlers use it without a null check, so the setter
        /// must run before any of them.
        /// </summary>
        Infragistics.Win.UltraWinSchedule.UltraCalendarInfo m_calendarInfo;
        /// <summary>
        /// Column-mode view: one column per day, loaded by ShowWeek with an explicit list of dates.
        /// </summary>
        private ControlDayView ultraDayView;
        /// <summary>
        /// Grid-mode view. It is hidden at start by InitializeComponent, so the column view is what
        /// first shows.
        /// </summary>
        private ControlWeekView ultraWeekView;
        /// <summary>
        /// Top strip with back/forward, zoom and settings buttons. Its date range is kept in step
        /// with whichever view is active.
        /// </summary>
        private ControlDateNavigator controlDateNavigator;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Delays raising MouseEnterElement after the pointer moves between elements: 1000 ms over
        /// an appointment, 50 ms elsewhere. Each tick stops it, so it fires once per restart.
        /// </summary>
        private System.Windows.Forms.Timer timerTooltip;
        /// <summary>
        /// These events are re-raised from the matching events of the grid view, the column view or
        /// both, with the original sender and arguments. A subscriber may therefore receive either
        /// control as sender.
        /// </summary>
        public event Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler AppointmentsDragDrop;
        public event Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler AppointmentsDragging;
        public event Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler BeforeAppointmentEdit;
        public event Infragistics.Win.UltraWinSchedule.CancelableAppointmentEventHandler BeforeAppointmentEdited;
        public event Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventHandler BeforeNoteEdit;
        /// <summary>
        /// Raised only for keys the form has not already used for week navigation; see the two
        /// KeyDown handlers.
        /// </summary>
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event System.Windows.Forms.MouseEventHandler MouseDown;
        public event Infragistics.Win.UIElementEventHandler MouseEnterElement;
        /// <summary>
        /// Comes from the column view only; the grid view has tooltips turned off in
        /// InitializeComponent.
        /// </summary>
        public event Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler BeforeAppointmentToolTipDisplayed;
        /// <summary>
        /// These three come from the navigator strip's buttons, passed through unchanged.
        /// </summary>
        public event System.EventHandler MaximizeCommanded;
        public event System.EventHandler RestoreCommanded;
        public event System.EventHandler SettingsButtonClicked;

        /// <summary>
        /// Static, so it is shared by every instance of this form. It is set true while a
        /// column-view appointment is being resized and cleared by the column view's
        /// AppointmentResized, KeyDown and MouseDown. Grid-view resizes never touch it.
        /// </summary>
        private static bool m_resizingAppointment = false;

        public static bool IsResizingAppointment
        {
            get { return m_resizingAppointment; }
        }

        /// <summary>
        /// Write-only; the navigator decides how the button is shown.
        /// </summary>
        public bool ShowSettingsButton 
        { 
            set { controlDateNavigator.ShowSettingsButton = value; } 
        }
        /// <summary>
        /// Write-only. It applies one style library to the navigator and to both views so they stay
        /// visually matched.
        /// </summary>
        public string StyleLibraryName
        {
            set
            {
                this.controlDateNavigator.StyleLibraryName = value;
                this.ultraDayView.StyleLibraryName = value;
                this.ultraWeekView.StyleLibraryName = value;
            }
        }
        private bool m_fileDragDropActive;

        /// <summary>
        /// Decides whether the day-column view is in charge. Under the desktop calendar parent only
        /// the desktop setting counts. Otherwise it is true if the setting asks for columns or if
        /// the column view is already visible. Example: WeekViewShowDaysInColumns is false but
        /// ultraDayView.Visible is true, so the result is true unless the parent is the desktop
        /// calendar.
        /// </summary>
        private bool IsColumnMode
        {
            get 
            {
                bool col = ProgramSettings.WeekViewShowDaysInColumns || ultraDayView.Visible;

                if (this.MdiParent is FormDesktopCalendar)
                {
                    col = ProgramSettings.DesktopWeekViewShowDaysInColumns;
                }

                return col;
            }
        }

        /// <summary>
        /// Write-only. The value must be non-null, because the handler is hooked on it straight
        /// away. Removing the handler before adding it means that assigning the same calendar again
        /// still leaves only one subscription, so ShowWeek runs once per selection change.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo 
        {
            set 
            { 
                m_calendarInfo = value;

                this.ultraWeekView.CalendarInfo = value;
                this.ultraDayView.CalendarInfo = value;

                m_calendarInfo.AfterSelectedDateRangeChange -= new System.EventHandler(calendarInfo_AfterSelectedDateRangeChange);
                m_calendarInfo.AfterSelectedDateRangeChange += new System.EventHandler(calendarInfo_AfterSelectedDateRangeChange);
            }
        }

        /// <summary>
        /// These expose the concrete controls typed as their schedule base classes, so callers can
        /// reach appearance and data members directly.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraWeekView WeekViewGrid { get { return this.ultraWeekView; } }
        public Infragistics.Win.UltraWinSchedule.UltraDayView WeekViewCols { get { return this.ultraDayView; } }

        /// <summary>
        /// In grid mode this is the week view's first visible day. In column mode it is the first
        /// loaded column, which can be later than the week start when days are filtered. Example: a
        /// Sunday-first week showing work days only gives the Monday.
        /// </summary>
        public System.DateTime FirstDisplayedDate
        {
            get
            {
                DateTime firstDate = ultraWeekView.FirstVisibleDay.Date;
                if (this.IsColumnMode && ultraDayView.VisibleDays.Count > 0)
                {
                    firstDate = ultraDayView.VisibleDays[0].Date;
                }
                return firstDate;
            }
        }

        /// <summary>
        /// In grid mode this is six days after the grid's first visible day, giving a seven-day
        /// span. In column mode it is the last loaded column, for example the Friday when weekends
        /// are filtered out. The local is named firstDate but holds the last date.
        /// </summary>
        public System.DateTime LastDisplayedDate
        {
            get
            {
                DateTime firstDate = ultraWeekView.FirstVisibleDay.Date.AddDays(6);
                if (this.IsColumnMode && ultraDayView.VisibleDays.Count > 0)
                {
                    firstDate = ultraDayView.VisibleDays[ultraDayView.VisibleDays.Count - 1].Date;
                }
                return firstDate;
            }
        }

        /// <summary>
        /// The navigator view is set to WEEK here, after InitializeComponent has set it to MONTH,
        /// so this later assignment is the one that sticks.
        /// </summary>
        public FormWeekView()
        {
            InitializeComponent();

            // Setting This In Designer Doesn't Work
            this.controlDateNavigator.View = ControlDateNavigator.ViewType.WEEK;
            // Each view gets its own draw filter instance, installed after the designer code has
            // built the controls.
            this.ultraWeekView.DrawFilter = new WeekViewDrawFilter();
            this.ultraDayView.DrawFilter = new DayViewDrawFilter();
        }

        /// <summary>
        /// Re-enables both zoom buttons, then disables one at each end of the scale: zoom in at "1
        /// minute", the shortest slot, and zoom out at "60 minutes", the longest. For those two
        /// ends it also sets the slot length. Any other value leaves both buttons enabled and the
        /// interval untouched. The setting is lowercased first, so "1 Minute" also matches.
        /// </summary>
        public void UpdateZoomEnabled()
        {
            try
            {
                this.controlDateNavigator.EnableZoomIn = true;
                this.controlDateNavigator.EnableZoomOut = true;

                // The desktop calendar parent keeps its own slot-length setting, separate from the
                // main form's.
                if (this.MdiParent is FormDesktopCalendar)
                {
                    switch (ProgramSettings.DesktopTimeSlotIntervalWeekView.ToLower())
                    {
                        case "1 minute":
                            this.ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                            this.controlDateNavigator.EnableZoomIn = false;
                            break;
                        case "60 minutes":
                            this.ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                            this.controlDateNavigator.EnableZoomOut = false;
                            break;
                    }
                }
                else
                {
                    switch (ProgramSettings.TimeSlotIntervalWeekView.ToLower())
                    {
                        case "1 minute":
                            this.ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                            this.controlDateNavigator.EnableZoomIn = false;
                            break;
                        case "60 minutes":
                            this.ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                            this.controlDateNavigator.EnableZoomOut = false;
                            break;
                    }
                }
            }
            catch (System.Exception e)
            {
                ErrorHandler.StackError(e);
                throw e;
            }
        }


        /// <summary>
        /// Turns the stored slot-length text into the column view's TimeSlotInterval, scrolls to
        /// the configured first slot, then refreshes the zoom buttons. The text is lowercased
        /// before matching, and any string not listed falls to the 30-minute default.
        /// </summary>
        public void UpdateTimeSlots()
        {
            try
            {
                string setting = ProgramSettings.TimeSlotIntervalWeekView.ToLower();
                // The desktop parent's setting replaces the main one; the main one is still read
                // first.
                if (this.MdiParent is FormDesktopCalendar)
                {
                    setting = ProgramSettings.DesktopTimeSlotIntervalWeekView.ToLower();
                }

                switch (setting)
                {
                    case "1 minute":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                        break;
                    case "2 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.TwoMinutes;
                        break;
                    case "3 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.ThreeMinutes;
                        break;
                    case "4 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.FourMinutes;
                        break;
                    case "5 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.FiveMinutes;
                        break;
                    case "6 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.SixMinutes;
                        break;
                    case "10 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.TenMinutes;
                        break;
                    case "12 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.TwelveMinutes;
                        break;
                    case "15 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;
                        break;
                    case "20 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.TwentyMinutes;
                        break;
                    case "30 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
                        break;
                    case "60 minutes":
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                        break;
                    default:
                        this.ultraDayView.TimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
                        this.controlDateNavigator.EnableZoomOut = false;
                        break;
                }

                // Scrolls to the slot at FirstVisibleTimeSlotMinutes past midnight today. For
                // example, 480 gives today at 08:00.
                DateTime today = DateTime.Today;
                TimeSpan ts = TimeSpan.FromMinutes(ProgramSettings.FirstVisibleTimeSlotMinutes);
                this.ultraDayView.EnsureTimeSlotVisible(today + ts, true);

                if (ProgramSettings.AdditionalTimeZoneFlag)
                {
                    this.ultraDayView.AdditionalTimeZoneVisible = false;
                }
                else
                {
                    this.ultraDayView.AdditionalTimeZoneVisible = false;
                }

                // Runs last and first re-enables both zoom buttons, so its checks decide the final
                // button state after the switch above.
                UpdateZoomEnabled();

            }
            catch (System.Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        /// <summary>
        /// In column mode this finds the first day of the week containing dateInWeek, loads that
        /// week's allowed days into the column view and returns that first day. In grid mode it
        /// returns dateInWeek unchanged and only sets the navigator to the grid's current first
        /// visible day plus six; it does not scroll the grid. Errors are logged and rethrown to the
        /// caller.
        /// </summary>
        public System.DateTime ShowWeek(DateTime dateInWeek)
        {
            DateTime newStart = dateInWeek;
            try
            {
                if (this.IsColumnMode)
                {
                    // Walks back one day at a time until the weekday matches the calendar's
                    // resolved first day of the week, which takes at most six steps. The switch
                    // sits inside the loop, so it runs on every step with the same result. lastDay
                    // is always the weekday just before firstDay. Example: Monday-first weeks and
                    // Thursday the 10th step back to Monday the 7th, with lastDay Sunday.
                    bool firstDayFound = false;
                    DateTime sourcePointerDate = dateInWeek;

                    // DayOfWeek here is System.DayOfWeek through the using alias at the top, so it
                    // compares directly with DateTime.DayOfWeek. The calendar's own per-weekday
                    // type appears fully qualified below. Sunday/Saturday are the fallback if no
                    // case matches.
                    DayOfWeek firstDay = DayOfWeek.Sunday;
                    DayOfWeek lastDay = DayOfWeek.Saturday;

                    while (!firstDayFound)
                    {
                        switch (m_calendarInfo.FirstDayOfWeekResolved)
                        {
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday:
                                {
                                    firstDay = DayOfWeek.Sunday;
                                    lastDay = DayOfWeek.Saturday;
                                    break;
                                }
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Monday:
                                {
                                    firstDay = DayOfWeek.Monday;
                                    lastDay = DayOfWeek.Sunday;
                                    break;
                                }
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Tuesday:
                                {
                                    firstDay = DayOfWeek.Tuesday;
                                    lastDay = DayOfWeek.Monday;
                                    break;
                                }
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Wednesday:
                                {
                                    firstDay = DayOfWeek.Wednesday;
                                    lastDay = DayOfWeek.Tuesday;
                                    break;
                                }
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Thursday:
                                {
                                    firstDay = DayOfWeek.Thursday;
                                    lastDay = DayOfWeek.Wednesday;
                                    break;
                                }
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Friday:
                                {
                                    firstDay = DayOfWeek.Friday;
                                    lastDay = DayOfWeek.Thursday;
                                    break;
                                }
                            case Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Saturday:
                                {
                                    firstDay = DayOfWeek.Saturday;
                                    lastDay = DayOfWeek.Friday;
                                    break;
                                }
                        }
                        if (sourcePointerDate.DayOfWeek == firstDay)
                        {
                            firstDayFound = true;
                            newStart = sourcePointerDate;
                        }
                        else
                        {
                            sourcePointerDate = sourcePointerDate.Subtract(new TimeSpan(1, 0, 0, 0));
                        }
                    }

                    // Walks forward from the week start to lastDay inclusive, seven dates in all,
                    // keeping those the settings allow. "Entire" keeps every day. "Work days"
                    // keeps the days the calendar marks as work days. Otherwise Saturday and
                    // Sunday are dropped by weekday.
                    List<DateTime> days = new List<DateTime>();
                    sourcePointerDate = newStart;

                    bool lastDayFound = false;
                    while (!lastDayFound)
                    {
                        // Indexed by System.DayOfWeek, this returns the calendar's settings for
                        // that weekday, including its IsWorkDay flag.
                        Infragistics.Win.UltraWinSchedule.DayOfWeek day = m_calendarInfo.DaysOfWeek[sourcePointerDate.DayOfWeek];

                        // The desktop parent reads its own trio of week-view settings; the main
                        // form uses the plain ones below. Both branches filter in the same way.
                        if (this.MdiParent is FormDesktopCalendar)
                        {
                            if (ProgramSettings.DesktopWeekViewEntire)
                            {
                                days.Add(sourcePointerDate);
                            }
                            else if (ProgramSettings.DesktopWeekViewWorkDays)
                            {
                                if (day.IsWorkDay)
                                {
                                    days.Add(sourcePointerDate);
                                }
                            }
                            else
                            {
                                if (day.DayOfTheWeek != Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Saturday && day.DayOfTheWeek != Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday)
                                {
                                    days.Add(sourcePointerDate);
                                }
                            }
                        }
                        else
                        {
                            if (ProgramSettings.WeekViewEntire)
                            {
                                days.Add(sourcePointerDate);
                            }
                            else if (ProgramSettings.WeekViewWorkDays)
                            {
                                if (day.IsWorkDay)
                                {
                                    days.Add(sourcePointerDate);
                                }
                            }
                            else
                            {
                                if (day.DayOfTheWeek != Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Saturday && day.DayOfTheWeek != Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday)
                                {
                                    days.Add(sourcePointerDate);
                                }
                            }
                        }

                        if (sourcePointerDate.DayOfWeek == lastDay)
                        {
                            lastDayFound = true;
                        }
                        else
                        {
                            sourcePointerDate = sourcePointerDate.Add(new TimeSpan(1, 0, 0, 0));
                        }
                    }

                    // Loads the chosen dates as the column view's visible days and sets the
                    // navigator to the first and last of them. Example: work days of a
                    // Sunday-first week give Monday to Friday on the navigator.
                    if (days.Count > 0)
                    {
                        this.ultraDayView.ReloadVisibleDays(true, true, days.ToArray());
                        this.controlDateNavigator.SetCurrentDateRange(days[0], days[days.Count - 1]);
                    }
                    else
                    {
                        // No day passed the filter, for example when no weekday is marked as a
                        // work day. The relevant "entire week" setting is then switched on, which
                        // persists, and the method runs again. The second pass keeps all seven
                        // days, so the recursion stops after one level. The inner return value is
                        // not used; the outer one is the same week start anyway.
                        if (this.MdiParent is FormDesktopCalendar)
                        {
                            if (!ProgramSettings.DesktopWeekViewEntire)
                            {
                                ProgramSettings.DesktopWeekViewEntire = true;
                                this.ShowWeek(dateInWeek);
                            }
                        }
                        else if (!ProgramSettings.WeekViewEntire)
                        {
                            ProgramSettings.WeekViewEntire = true;
                            this.ShowWeek(dateInWeek);
                        }
                    }
                }
                else
                {
                    // In grid mode the grid itself is not moved. Callers such as the selection
                    // handler scroll it first with ScrollDayIntoView.
                    this.controlDateNavigator.SetCurrentDateRange(ultraWeekView.FirstVisibleDay.Date, ultraWeekView.FirstVisibleDay.Date.AddDays(6));
                }
            }
            catch (System.Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
            return newStart;
        }

        /// <summary>
        /// Converts the screen cursor position into the column view's client coordinates and
        /// hit-tests for an appointment there.
        /// </summary>
        private Appointment GetAppointmentAtMousePositionDay()
        {
            System.Drawing.Point mousePos = Control.MousePosition;
            System.Drawing.Point clientPos = this.ultraDayView.PointToClient(mousePos);
            return ultraDayView.GetAppointmentFromPoint(clientPos);
        }

        /// <summary>
        /// Same hit test as above, against the grid view.
        /// </summary>
        private Appointment GetAppointmentAtMousePositionWeek()
        {
            System.Drawing.Point mousePos = Control.MousePosition;
            System.Drawing.Point clientPos = this.ultraWeekView.PointToClient(mousePos);
            return ultraWeekView.GetAppointmentFromPoint(clientPos);
        }

        #region CalendarInfo

        /// <summary>
        /// Runs whenever the calendar's selection changes. It uses only the first selected range,
        /// and only its start. It scrolls the grid and also calls ShowWeek, so both views follow
        /// the selection whichever one is showing. Nothing happens when no range is selected.
        /// Errors are logged and rethrown, unlike the forwarding handlers, which show them to the
        /// user.
        /// </summary>
        private void calendarInfo_AfterSelectedDateRangeChange(object sender, EventArgs e)
        {
            try
            {
                if (m_calendarInfo.SelectedDateRanges.Count > 0)
                {
                    DateTime start = m_calendarInfo.SelectedDateRanges[0].StartDate;
                    DateTime end = m_calendarInfo.SelectedDateRanges[0].EndDate;

                    this.ultraWeekView.ScrollDayIntoView(start);
                    this.ShowWeek(m_calendarInfo.SelectedDateRanges[0].StartDate);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }
        #endregion

        // Forwarding for user defined control functionality
        #region UltraWeekView Event Forwarding
        private void ultraWeekView_AppointmentsDragDrop(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDragDropEventArgs e)
        {
            // Every forwarder below follows this shape: raise the form's event only if someone
            // subscribed, and show any exception from a subscriber to the user rather than let it
            // escape the control's event.
            try
            {
                if (this.AppointmentsDragDrop != null)
                {
                    this.AppointmentsDragDrop(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        private void ultraWeekView_AppointmentsDragging(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDraggingEventArgs e)
        {
            try
            {
                if (this.AppointmentsDragging != null)
                {
                    this.AppointmentsDragging(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        private void ultraWeekView_BeforeAppointmentEdit(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventArgs e)
        {
            try
            {
                if (this.BeforeAppointmentEdit != null)
                {
                    this.BeforeAppointmentEdit(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        #region Mouse Input
        /// <summary>
        /// Ctrl+Left and Ctrl+Right move one week back or forward and mark the key handled. The
        /// navigation handlers ignore their arguments, so null is passed. Other keys reach the
        /// form's KeyDown subscribers only while still unhandled.
        /// </summary>
        private void ultraWeekView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Left) && e.Control)
                {
                    e.Handled = true;
                    this.controlDateNavigator_NavigateBackward(this, null);
                }
                else if ((e.KeyCode == Keys.Right) && e.Control)
                {
                    e.Handled = true;
                    this.controlDateNavigator_NavigateForward(this, null);
                }

                if ((this.KeyDown != null) && (!e.Handled))
                {
                    this.KeyDown(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Passes the grid's mouse-down straight on. Unlike the column view's handler it leaves the
        /// resize flag alone.
        /// </summary>
        private void ultraWeekView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.MouseDown != null)
                {
                    this.MouseDown(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Acts only while the parent form, either the main form or the desktop calendar, reports
        /// its week view as active. Any running countdown is stopped, then restarted: 1000 ms when
        /// the element under the mouse belongs to an appointment, 50 ms otherwise. The tick later
        /// raises MouseEnterElement, so subscribers hear about a move only after the pointer has
        /// stayed put that long.
        /// </summary>
        private void ultraWeekView_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                if ((this.MdiParent is FormMain && Utilities.MainForm.IsWeekViewActive) ||
                    (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsWeekViewActive))
                {
                    if (timerTooltip.Enabled) { timerTooltip.Stop(); }

                    UIElement el = e.Element;
                    Object o = el.GetContext(typeof(Infragistics.Win.UltraWinSchedule.Appointment), true);
                    if (o != null)
                    {
                        timerTooltip.Interval = 1000;
                        timerTooltip.Start();
                    }
                    else
                    {
                        timerTooltip.Interval = 50;
                    }

                    timerTooltip.Enabled = true;
                    timerTooltip.Start();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Leaving an element restarts the short 50 ms countdown, under the same active-view check
        /// as entering.
        /// </summary>
        private void ultraWeekView_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                if ((this.MdiParent is FormMain && Utilities.MainForm.IsWeekViewActive) ||
                    (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsWeekViewActive))
                {
                    if (timerTooltip.Enabled) { timerTooltip.Stop(); }

                    timerTooltip.Enabled = true;
                    timerTooltip.Interval = 50;
                    timerTooltip.Start();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// In grid mode this keeps the navigator's range in step after the user scrolls: the first
        /// visible day through six days later. Example: first visible day Sunday the 3rd gives the
        /// 3rd to the 9th. In column mode ShowWeek owns the navigator range, so nothing is done
        /// here.
        /// </summary>
        private void ultraWeekView_AfterScroll(object sender, AfterScrollEventArgs e)
        {
            try
            {
                if (!this.IsColumnMode)
                {
                    DateTime firstDate = ultraWeekView.FirstVisibleDay.Date;
                    DateTime lastDate = firstDate.AddDays(6);
                    controlDateNavigator.SetCurrentDateRange(firstDate, lastDate);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.StackError(exc);
                throw;
            }
        }
        #endregion

        #region Date Navigator Events
        /// <summary>
        /// In column mode this steps back seven days from the first loaded column and lets ShowWeek
        /// snap that date to its week start. Example: columns Monday 14 to Friday 18 give Monday 7,
        /// which is already a week start on Monday-first weeks. The column view must have at least
        /// one visible day, or the index fails and the error is shown. In grid mode the grid is
        /// scrolled to one week earlier instead.
        /// </summary>
        private void controlDateNavigator_NavigateBackward(object sender, EventArgs e)
        {
            try
            {
                if (this.IsColumnMode)
                {
                    DateTime firstDate = this.ultraDayView.VisibleDays[0].Date;
                    firstDate = firstDate.AddDays(-7);

                    this.ShowWeek(firstDate);
                }
                else
                {
                    DateTime firstDate = ultraWeekView.FirstVisibleDay.Date.AddDays(-7);
                    this.ultraWeekView.ScrollDayIntoView(firstDate);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Mirror of NavigateBackward, seven days forward. ShowWeek again snaps the result to the
        /// start of its week.
        /// </summary>
        private void controlDateNavigator_NavigateForward(object sender, EventArgs e)
        {
            try
            {

                if (this.IsColumnMode)
                {
                    DateTime firstDate = this.ultraDayView.VisibleDays[0].Date;
                    firstDate = firstDate.AddDays(7);

                    this.ShowWeek(firstDate);
                }
                else
                {
                    DateTime firstDate = ultraWeekView.FirstVisibleDay.Date.AddDays(7);
                    this.ultraWeekView.ScrollDayIntoView(firstDate);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Passes the navigator's maximize request on to the form's subscribers.
        /// </summary>
        private void controlDateNavigator_MaximizeCommanded(object sender, EventArgs e)
        {
            try
            {
                if (this.MaximizeCommanded != null)
                {
                    this.MaximizeCommanded(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Passes the navigator's restore request on to the form's subscribers.
        /// </summary>
        private void controlDateNavigator_RestoreCommanded(object sender, EventArgs e)
        {
            try
            {
                if (this.RestoreCommanded != null)
                {
                    this.RestoreCommanded(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        #endregion

        /// <summary>
        /// Only the grid view raises note editing; subscribers may use the arguments to control the
        /// edit.
        /// </summary>
        private void ultraWeekView_BeforeNoteEdit(object sender, Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventArgs e)
        {
            try
            {
                if (this.BeforeNoteEdit != null)
                {
                    this.BeforeNoteEdit(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Passes the navigator's settings click on; whether the button shows at all is set through
        /// ShowSettingsButton.
        /// </summary>
        private void controlDateNavigator_SettingsButtonClicked(object sender, System.EventArgs e)
        {
            try
            {
                if (this.SettingsButtonClicked != null)
                {
                    this.SettingsButtonClicked(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }


        #endregion

        #region UltraDayView Event Forwarding
        /// <summary>
        /// The column view shares the grid view's AppointmentsDragDrop and AppointmentsDragging
        /// events, so subscribers must tell the source apart by sender if they care.
        /// </summary>
        private void ultraDayView_AppointmentsDragDrop(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDragDropEventArgs e)
        {
            try
            {
                if (this.AppointmentsDragDrop != null)
                {
                    this.AppointmentsDragDrop(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        private void ultraDayView_AppointmentsDragging(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDraggingEventArgs e)
        {
            try
            {
                if (this.AppointmentsDragging != null)
                {
                    this.AppointmentsDragging(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// The arguments are cancelable, so a subscriber can stop the column view's edit from going
        /// through.
        /// </summary>
        private void ultraDayView_BeforeAppointmentEdited(object sender, Infragistics.Win.UltraWinSchedule.CancelableAppointmentEventArgs e)
        {
            try
            {
                if (this.BeforeAppointmentEdited != null)
                {
                    this.BeforeAppointmentEdited(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Lets subscribers adjust or suppress the column view's appointment tooltip before it
        /// appears.
        /// </summary>
        private void ultraDayView_BeforeAppointmentToolTipDisplayed(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventArgs e)
        {
            try
            {
                if (this.BeforeAppointmentToolTipDisplayed != null)
                {
                    this.BeforeAppointmentToolTipDisplayed(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        #region Mouse Input
        /// <summary>
        /// Any key clears the resize flag. A plain Right arrow moves to the next week when the
        /// selection ends on LastDisplayedDate, and a plain Left moves back when it starts on
        /// FirstDisplayedDate. The time-slot selection is checked first, then the selected day
        /// columns. Example: columns Monday to Friday with Friday selected, and Right loads the
        /// next week instead of doing nothing. Ctrl+arrows and forwarding then work as in the grid
        /// handler.
        /// </summary>
        private void ultraDayView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                m_resizingAppointment = false;

                if (e.KeyCode == Keys.Right)
                {
                    if ((ultraDayView.SelectedTimeSlotRange != null && ultraDayView.SelectedTimeSlotRange.EndDateTime.Date == this.LastDisplayedDate) ||
                        (ultraDayView.SelectedVisibleDays != null && ultraDayView.SelectedVisibleDays.Count > 0 && ultraDayView.SelectedVisibleDays[ultraDayView.SelectedVisibleDays.Count - 1].Date == this.LastDisplayedDate))
                    {
                        e.Handled = true;
                        this.controlDateNavigator_NavigateForward(this, null);
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    if ((ultraDayView.SelectedTimeSlotRange != null && ultraDayView.SelectedTimeSlotRange.StartDateTime.Date == this.FirstDisplayedDate) ||
                        (ultraDayView.SelectedVisibleDays != null && ultraDayView.SelectedVisibleDays.Count > 0 && ultraDayView.SelectedVisibleDays[0].Date == this.FirstDisplayedDate))
                    {
                        e.Handled = true;
                        this.controlDateNavigator_NavigateBackward(this, null);
                    }
                }

                if (!e.Handled)
                {
                    if ((e.KeyCode == Keys.Left) && e.Control)
                    {
                        e.Handled = true;
                        this.controlDateNavigator_NavigateBackward(this, null);
                    }
                    else if ((e.KeyCode == Keys.Right) && e.Control)
                    {
                        e.Handled = true;
                        this.controlDateNavigator_NavigateForward(this, null);
                    }

                    if ((this.KeyDown != null) && (!e.Handled))
                    {
                        this.KeyDown(sender, e);
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// A mouse press clears the static resize flag before forwarding, so IsResizingAppointment
        /// reads false once the user clicks again.
        /// </summary>
        private void ultraDayView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                m_resizingAppointment = false;

                if (this.MouseDown != null)
                {
                    this.MouseDown(sender, e);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }


        /// <summary>
        /// Same delayed-tooltip logic as the grid view's handler. Both views share one timer, so a
        /// move in either view restarts it.
        /// </summary>
        private void ultraDayView_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                if ((this.MdiParent is FormMain && Utilities.MainForm.IsWeekViewActive) ||
                    (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsWeekViewActive))
                {
                    if (timerTooltip.Enabled) { timerTooltip.Stop(); }

                    UIElement el = e.Element;
                    Object o = el.GetContext(typeof(Infragistics.Win.UltraWinSchedule.Appointment), true);
                    if (o != null)
                    {
                        timerTooltip.Interval = 1000;
                        timerTooltip.Start();
                    }
                    else
                    {
                        timerTooltip.Interval = 50;
                    }

                    timerTooltip.Enabled = true;
                    timerTooltip.Start();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Same as the grid view's leave handler: restart the 50 ms countdown while the parent's
        /// week view is active.
        /// </summary>
        private void ultraDayView_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                if ((this.MdiParent is FormMain && Utilities.MainForm.IsWeekViewActive) ||
                    (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsWeekViewActive))
                {
                    if (timerTooltip.Enabled) { timerTooltip.Stop(); }

                    timerTooltip.Enabled = true;
                    timerTooltip.Interval = 50;
                    timerTooltip.Start();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        #endregion
        /// <summary>
        /// Raised as a column-view resize proceeds. It sets the static flag. For appointments whose
        /// Tag is SerializableEventData, it opens an undo edit labelled from the RESCHEDULE_EVENT
        /// resource. It does so only when no operation is already open, so an open operation is
        /// kept rather than replaced. Any other appointment clears the whole undo stack instead.
        /// </summary>
        private void ultraDayView_AppointmentResizing(object sender, Infragistics.Win.UltraWinSchedule.AppointmentResizingEventArgs e)
        {
            try
            {
                m_resizingAppointment = true;

                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation == null)
                    {
                        UndoEditEvent u = new UndoEditEvent(e.Appointment);

                        u.Operation = SR.GetString("RESCHEDULE_EVENT");
                        Utilities.UndoStack.BeginEdit(u);
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        /// <summary>
        /// Ends the resize and clears the static flag. If an UndoEditEvent is open, it is committed
        /// with EndEdit. For a variance, the edit's EventId is first set to the UID from the
        /// appointment's event data. Non-event appointments clear the undo stack, as in
        /// AppointmentResizing.
        /// </summary>
        private void ultraDayView_AppointmentResized(object sender, Infragistics.Win.UltraWinSchedule.AppointmentResizedEventArgs e)
        {
            try
            {
                m_resizingAppointment = false;

                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                    {
                        UndoEditEvent u1 = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;
                        if (e.Appointment.IsVariance)
                        {
                            EventData ps = Utilities.GetEventData(e.Appointment);
                            u1.EventId = ps.UID;
                        }
                        Utilities.UndoStack.EndEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        /// <summary>
        /// After an in-place edit in the column view, the open UndoEditEvent is relabelled with the
        /// RENAME_EVENT resource. Its EventId is set from the appointment's event data, then it is
        /// committed. This handler does not open an edit; it only commits one that is already
        /// current.
        /// </summary>
        private void ultraDayView_AfterAppointmentEdited(object sender, Infragistics.Win.UltraWinSchedule.AppointmentEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                    {
                        UndoEditEvent u = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;

                        u.Operation = SR.GetString("RENAME_EVENT");

                        EventData eventInfo = Utilities.GetEventData(e.Appointment);
                        u.EventId = eventInfo.UID;

                        Utilities.UndoStack.EndEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        #endregion
        /// <summary>
        /// Grid-view counterpart of the column view's AppointmentResizing. It opens the same undo
        /// edit but does not touch the static resize flag.
        /// </summary>
        private void ultraWeekView_AppointmentResizing(object sender, Infragistics.Win.UltraWinSchedule.AppointmentResizingEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation == null)
                    {
                        UndoEditEvent u = new UndoEditEvent(e.Appointment);

                        u.Operation = SR.GetString("RESCHEDULE_EVENT");
                        Utilities.UndoStack.BeginEdit(u);
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        /// <summary>
        /// Unlike the column view's handler, this sets EventId from the event data for every
        /// appointment, not just variances, before committing.
        /// </summary>
        private void ultraWeekView_AppointmentResized(object sender, Infragistics.Win.UltraWinSchedule.AppointmentResizedEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                    {
                        UndoEditEvent u1 = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;

                        EventData ps = Utilities.GetEventData(e.Appointment);
                        u1.EventId = ps.UID;
                        Utilities.UndoStack.EndEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        /// <summary>
        /// Commits a rename only when the subject text actually changed from e.OldValue. If it is
        /// unchanged, the open edit is cancelled, so no undo entry is left for an edit that changed
        /// nothing. Non-event appointments clear the undo stack as elsewhere.
        /// </summary>
        private void ultraWeekView_AfterAppointmentEdit(object sender, Infragistics.Win.UltraWinSchedule.AfterAppointmentEditEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (e.Appointment.Subject != (string)e.OldValue)
                    {
                        if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                        {
                            UndoEditEvent u = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;

                            u.Operation = SR.GetString("RENAME_EVENT");

                            EventData eventInfo = Utilities.GetEventData(e.Appointment);
                            u.EventId = eventInfo.UID;
                            Utilities.UndoStack.EndEdit();
                        }
                    }
                    else
                    {
                        Utilities.UndoStack.CancelEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Clicking a day's "more activity" indicator asks the main form to show that day.
        /// </summary>
        private void ultraWeekView_MoreActivityIndicatorClicked(object sender, Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventArgs e)
        {
            try
            {
                Utilities.MainForm.ShowDay(e.Day);
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Keeps the navigator at its preferred height when the form resizes. Comparing first
        /// avoids a redundant set that would trigger another layout.
        /// </summary>
        private void FormWeekView_Resize(object sender, System.EventArgs e)
        {
            try
            {
                if (this.controlDateNavigator.Height != this.controlDateNavigator.PreferredHeight)
                {
                    this.controlDateNavigator.Height = this.controlDateNavigator.PreferredHeight;
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Zooming in does not set the interval here. It checks the parent's menu item for the next
        /// shorter slot length, and that menu item handles the change. Example: "15 minutes" checks
        /// "Week View Time Slot Length 12 Minutes". "1 minute" has no shorter step and does
        /// nothing. Unknown values jump to 20 minutes. The desktop parent is used when present,
        /// otherwise the main form.
        /// </summary>
        private void controlDateNavigator_ZoomInClick(object sender, EventArgs e)
        {
            try
            {
                if (this.MdiParent is FormDesktopCalendar)
                {
                    FormDesktopCalendar parentForm = (FormDesktopCalendar)this.MdiParent;
                    switch (ProgramSettings.DesktopTimeSlotIntervalWeekView.ToLower())
                    {
                        case "2 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 1 Minute");
                            break;
                        case "3 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 2 Minutes");
                            break;
                        case "4 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 3 Minutes");
                            break;
                        case "5 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 4 Minutes");
                            break;
                        case "6 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 5 Minutes");
                            break;
                        case "10 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 6 Minutes");
                            break;
                        case "12 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 10 Minutes");
                            break;
                        case "15 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 12 Minutes");
                            break;
                        case "20 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 15 Minutes");
                            break;
                        case "30 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 20 Minutes");
                            break;
                        case "60 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 30 Minutes");
                            break;
                        case "1 minute":
                            break;
                        default:
                            parentForm.CheckMenuItem("Week View Time Slot Length 20 Minutes");
                            break;
                    }
                }
                else
                {
                    switch (ProgramSettings.TimeSlotIntervalWeekView.ToLower())
                    {
                        case "2 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 1 Minute");
                            break;
                        case "3 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 2 Minutes");
                            break;
                        case "4 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 3 Minutes");
                            break;
                        case "5 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 4 Minutes");
                            break;
                        case "6 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 5 Minutes");
                            break;
                        case "10 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 6 Minutes");
                            break;
                        case "12 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 10 Minutes");
                            break;
                        case "15 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 12 Minutes");
                            break;
                        case "20 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 15 Minutes");
                            break;
                        case "30 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 20 Minutes");
                            break;
                        case "60 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 30 Minutes");
                            break;
                        case "1 minute":
                            break;
                        default:
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 20 Minutes");
                            break;
                    }
                }


                // After the slot length changes, the first selected appointment's start is
                // scrolled back into view. A start year of 1 means the default DateTime, which is
                // skipped. UpdateZoomEnabled then sets which zoom buttons can still be used.
                if (m_calendarInfo.SelectedAppointments.Count > 0)
                {
                    Appointment a = m_calendarInfo.SelectedAppointments[0];
                    if (a.StartDateTime.Year > 1)
                    {
                        ultraDayView.EnsureTimeSlotVisible(a.StartDateTime, true);
                    }
                }
                UpdateZoomEnabled();
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Mirror of ZoomIn towards longer slots. Example: "20 minutes" checks the "30 Minutes"
        /// item. Both buttons are re-enabled first. Zoom out is then disabled when the step reaches
        /// 60 minutes or the setting is already 60. Values not listed check nothing.
        /// </summary>
        private void controlDateNavigator_ZoomOutClick(object sender, EventArgs e)
        {
            try
            {
                this.controlDateNavigator.EnableZoomIn = true;
                this.controlDateNavigator.EnableZoomOut = true;

                if (this.MdiParent is FormDesktopCalendar)
                {
                    FormDesktopCalendar parentForm = (FormDesktopCalendar)this.MdiParent;
                    switch (ProgramSettings.DesktopTimeSlotIntervalWeekView.ToLower())
                    {
                        case "1 minute":
                            parentForm.CheckMenuItem("Week View Time Slot Length 2 Minutes");
                            break;
                        case "2 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 3 Minutes");
                            break;
                        case "3 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 4 Minutes");
                            break;
                        case "4 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 5 Minutes");
                            break;
                        case "5 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 6 Minutes");
                            break;
                        case "6 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 10 Minutes");
                            break;
                        case "10 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 12 Minutes");
                            break;
                        case "12 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 15 Minutes");
                            break;
                        case "15 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 20 Minutes");
                            break;
                        case "20 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 30 Minutes");
                            break;
                        case "30 minutes":
                            parentForm.CheckMenuItem("Week View Time Slot Length 60 Minutes");
                            this.controlDateNavigator.EnableZoomOut = false;
                            break;
                        case "60 minutes":
                            this.controlDateNavigator.EnableZoomOut = false;
                            break;
                    }
                }
                else
                {
                    switch (ProgramSettings.TimeSlotIntervalWeekView.ToLower())
                    {
                        case "1 minute":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 2 Minutes");
                            break;
                        case "2 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 3 Minutes");
                            break;
                        case "3 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 4 Minutes");
                            break;
                        case "4 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 5 Minutes");
                            break;
                        case "5 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 6 Minutes");
                            break;
                        case "6 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 10 Minutes");
                            break;
                        case "10 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 12 Minutes");
                            break;
                        case "12 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 15 Minutes");
                            break;
                        case "15 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 20 Minutes");
                            break;
                        case "20 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 30 Minutes");
                            break;
                        case "30 minutes":
                            Utilities.MainForm.CheckMenuItem("Week View Time Slot Length 60 Minutes");
                            this.controlDateNavigator.EnableZoomOut = false;
                            break;
                        case "60 minutes":
                            this.controlDateNavigator.EnableZoomOut = false;
                            break;
                    }
                }


                if (m_calendarInfo.SelectedAppointments.Count > 0)
                {
                    Appointment a = m_calendarInfo.SelectedAppointments[0];
                    if (a.StartDateTime.Year > 1)
                    {
                        ultraDayView.EnsureTimeSlotVisible(a.StartDateTime, true);
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Zoom buttons are shown only while the column view is visible, because the slot length
        /// applies only to it.
        /// </summary>
        private void ultraDayView_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                controlDateNavigator.ShowZoomButtons = ((Control)ultraDayView).Visible;
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }
        /// <summary>
        /// This also reads the column view's visibility, so the zoom buttons follow the column view
        /// whichever control's visibility changed.
        /// </summary>
        private void ultraWeekView_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                controlDateNavigator.ShowZoomButtons = ((Control)ultraDayView).Visible;
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Wheel down (negative delta) zooms out to longer slots and wheel up zooms in. A zero
        /// delta does nothing.
        /// </summary>
        private void ultraDayView_MouseWheelMoved(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    this.controlDateNavigator_ZoomOutClick(this, null);
                }
                else if (e.Delta > 0)
                {
                    this.controlDateNavigator_ZoomInClick(this, null);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        #region File Drag Drop

        private void ultraDayView_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void ultraDayView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void ultraDayView_DragOver(object sender, DragEventArgs e)
        {
        }

        private void ultraWeekView_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void ultraWeekView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void ultraWeekView_DragOver(object sender, DragEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Stops and disables the timer, so each start produces a single tick. MouseEnterElement is
        /// then raised with the timer as sender and null arguments, so subscribers must find the
        /// element under the cursor themselves.
        /// </summary>
        private void timerTooltip_Tick(object sender, System.EventArgs e)
        {
            try
            {
                timerTooltip.Stop();
                timerTooltip.Enabled = false;

                if (this.MouseEnterElement != null)
                {
                    this.MouseEnterElement(sender, null);
                }
            }
            catch (System.Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Detaches from the calendar first, so the calendar no longer holds a delegate to this
        /// form. Then every control subscription is removed. Both blocks swallow all exceptions, so
        /// Dispose never throws. A failure while unhooking still lets the components and the base
        /// form be disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_calendarInfo != null)
            {
                m_calendarInfo.AfterSelectedDateRangeChange -= new System.EventHandler(calendarInfo_AfterSelectedDateRangeChange);
            }

            // Unregister Events
            try
            {
                this.ultraDayView.AfterAppointmentEdited -= new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditedEventHandler(this.ultraDayView_AfterAppointmentEdited);
                this.ultraDayView.BeforeAppointmentEdited -= new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView_BeforeAppointmentEdited);
                this.ultraDayView.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseDown);
                this.ultraDayView.AppointmentsDragDrop -= new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraDayView_AppointmentsDragDrop);
                this.ultraDayView.BeforeAppointmentToolTipDisplayed -= new Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler(this.ultraDayView_BeforeAppointmentToolTipDisplayed);
                this.ultraDayView.AppointmentResized -= new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.ultraDayView_AppointmentResized);
                this.ultraDayView.VisibleChanged -= new EventHandler(this.ultraDayView_VisibleChanged);
                this.ultraDayView.KeyDown -= new KeyEventHandler(this.ultraDayView_KeyDown);
                this.ultraDayView.AppointmentResizing -= new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraDayView_AppointmentResizing);
                this.ultraDayView.AppointmentsDragging -= new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.ultraDayView_AppointmentsDragging);
                this.ultraDayView.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(this.ultraDayView_MouseEnterElement);
                this.ultraWeekView.AppointmentsDragging -= new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.ultraWeekView_AppointmentsDragging);
                this.ultraWeekView.AppointmentResized -= new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.ultraWeekView_AppointmentResized);
                this.ultraWeekView.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.ultraWeekView_MouseDown);
                this.ultraWeekView.AppointmentResizing -= new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraWeekView_AppointmentResizing);
                this.ultraWeekView.AfterAppointmentEdit -= new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditEventHandler(this.ultraWeekView_AfterAppointmentEdit);
                this.ultraWeekView.VisibleChanged -= new EventHandler(this.ultraWeekView_VisibleChanged);
                this.ultraWeekView.AfterScroll -= new Infragistics.Win.UltraWinSchedule.AfterScrollEventHandler(this.ultraWeekView_AfterScroll);
                this.ultraWeekView.BeforeNoteEdit -= new Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventHandler(this.ultraWeekView_BeforeNoteEdit);
                this.ultraWeekView.BeforeAppointmentEdit -= new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.ultraWeekView_BeforeAppointmentEdit);
                this.ultraWeekView.MoreActivityIndicatorClicked -= new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(this.ultraWeekView_MoreActivityIndicatorClicked);
                this.ultraWeekView.MouseEnterElement -= new Infragistics.Win.UIElementEventHandler(this.ultraWeekView_MouseEnterElement);
                this.ultraWeekView.KeyDown -= new KeyEventHandler(this.ultraWeekView_KeyDown);
                // Removes the last grid-view handler and the first navigator handler, both on this
                // one line.
                this.ultraWeekView.AppointmentsDragDrop -= new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraWeekView_AppointmentsDragDrop); this.controlDateNavigator.ZoomInClick -= new EventHandler(this.controlDateNavigator_ZoomInClick);
                this.controlDateNavigator.SettingsButtonClicked -= new EventHandler(this.controlDateNavigator_SettingsButtonClicked);
                this.controlDateNavigator.NavigateForward -= new EventHandler(this.controlDateNavigator_NavigateForward);
                this.controlDateNavigator.NavigateBackward -= new EventHandler(this.controlDateNavigator_NavigateBackward);
                this.controlDateNavigator.ZoomOutClick -= new EventHandler(this.controlDateNavigator_ZoomOutClick);
                this.Resize -= new System.EventHandler(this.FormWeekView_Resize);
            }
            catch { }

            try
            {
                // The components container, which holds the tooltip timer, is disposed only on an
                // explicit Dispose, not from a finalizer.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch { }
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer code. Both views are docked to fill the same area below the top-docked
        /// navigator, and the grid starts hidden so only one shows at a time. The column view
        /// allows up to 14 days and paints non-working hours grey. The timer's 1000 ms interval is
        /// only a default that the mouse handlers overwrite before each start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWeekView));
            this.ultraDayView = new Pribedex.Applications.Selmezo.ControlDayView();
            this.ultraWeekView = new Pribedex.Applications.Selmezo.ControlWeekView();
            this.controlDateNavigator = new Pribedex.Applications.Selmezo.ControlDateNavigator();
            this.timerTooltip = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraWeekView)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDayView
            // 
            this.ultraDayView.AllowColumnResizing = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDayView.AllowDrop = true;
            this.ultraDayView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraDayView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraDayView.Location = new System.Drawing.Point(0, 34);
            this.ultraDayView.MaximumVisibleDays = 14;
            this.ultraDayView.Name = "ultraDayView";
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            this.ultraDayView.NonWorkingHourTimeSlotAppearance = appearance1;
            this.ultraDayView.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDayView.Size = new System.Drawing.Size(890, 550);
            this.ultraDayView.TabIndex = 1;
            this.ultraDayView.Text = "Day Planner";
            this.ultraDayView.TimeSlotInterval = Infragistics.Win.UltraWinSchedule.TimeSlotInterval.ThirtyMinutes;
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraDayView.WorkingHourTimeSlotAppearance = appearance2;
            // 
            // ultraDayView - Event Handlers
            // 
            this.ultraDayView.MouseWheelMoved += new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseWheelMoved);
            this.ultraDayView.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView_BeforeAppointmentEdited);
            this.ultraDayView.AfterAppointmentEdited += new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditedEventHandler(this.ultraDayView_AfterAppointmentEdited);
            this.ultraDayView.BeforeAppointmentToolTipDisplayed += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler(this.ultraDayView_BeforeAppointmentToolTipDisplayed);
            this.ultraDayView.AppointmentsDragging += new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.ultraDayView_AppointmentsDragging);
            this.ultraDayView.AppointmentResizing += new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraDayView_AppointmentResizing);
            this.ultraDayView.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraDayView_AppointmentsDragDrop);
            this.ultraDayView.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.ultraDayView_AppointmentResized);
            this.ultraDayView.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraDayView_MouseEnterElement);
            this.ultraDayView.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraDayView_MouseLeaveElement);
            this.ultraDayView.VisibleChanged += new System.EventHandler(this.ultraDayView_VisibleChanged);
            this.ultraDayView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragDrop);
            this.ultraDayView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragEnter);
            this.ultraDayView.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraDayView_DragOver);
            this.ultraDayView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDayView_KeyDown);
            this.ultraDayView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraDayView_MouseDown);
            // 
            // ultraWeekView
            // 
            this.ultraWeekView.AllowDrop = true;
            this.ultraWeekView.AppointmentEndTimeVisible = true;
            this.ultraWeekView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraWeekView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraWeekView.Location = new System.Drawing.Point(0, 34);
            this.ultraWeekView.Name = "ultraWeekView";
            this.ultraWeekView.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.True;
            this.ultraWeekView.Size = new System.Drawing.Size(890, 550);
            this.ultraWeekView.TabIndex = 1;
            this.ultraWeekView.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.MinutesAfterMidnight;
            this.ultraWeekView.TipStyleActivity = Infragistics.Win.UltraWinSchedule.TipStyleActivity.None;
            this.ultraWeekView.Visible = false;
            // 
            // ultraWeekView - Event Handlers
            // 
            this.ultraWeekView.AfterScroll += new Infragistics.Win.UltraWinSchedule.AfterScrollEventHandler(this.ultraWeekView_AfterScroll);
            this.ultraWeekView.BeforeAppointmentEdit += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.ultraWeekView_BeforeAppointmentEdit);
            this.ultraWeekView.AfterAppointmentEdit += new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditEventHandler(this.ultraWeekView_AfterAppointmentEdit);
            this.ultraWeekView.BeforeNoteEdit += new Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventHandler(this.ultraWeekView_BeforeNoteEdit);
            this.ultraWeekView.MoreActivityIndicatorClicked += new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(this.ultraWeekView_MoreActivityIndicatorClicked);
            this.ultraWeekView.AppointmentsDragging += new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.ultraWeekView_AppointmentsDragging);
            this.ultraWeekView.AppointmentResizing += new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraWeekView_AppointmentResizing);
            this.ultraWeekView.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraWeekView_AppointmentsDragDrop);
            this.ultraWeekView.AppointmentResized += new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.ultraWeekView_AppointmentResized);
            this.ultraWeekView.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraWeekView_MouseEnterElement);
            this.ultraWeekView.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraWeekView_MouseLeaveElement);
            this.ultraWeekView.VisibleChanged += new System.EventHandler(this.ultraWeekView_VisibleChanged);
            this.ultraWeekView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraWeekView_DragDrop);
            this.ultraWeekView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ultraWeekView_DragEnter);
            this.ultraWeekView.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraWeekView_DragOver);
            this.ultraWeekView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraWeekView_KeyDown);
            this.ultraWeekView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraWeekView_MouseDown);
            // 
            // controlDateNavigator
            // 
            this.controlDateNavigator.BackColor = System.Drawing.Color.Transparent;
            this.controlDateNavigator.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlDateNavigator.EnableZoomIn = true;
            this.controlDateNavigator.EnableZoomOut = true;
            this.controlDateNavigator.Location = new System.Drawing.Point(0, 0);
            this.controlDateNavigator.Name = "controlDateNavigator";
            this.controlDateNavigator.Size = new System.Drawing.Size(890, 34);
            this.controlDateNavigator.TabIndex = 0;
            this.controlDateNavigator.View = Pribedex.Applications.Selmezo.ControlDateNavigator.ViewType.MONTH;
            this.controlDateNavigator.NavigateBackward += new System.EventHandler(this.controlDateNavigator_NavigateBackward);
            this.controlDateNavigator.NavigateForward += new System.EventHandler(this.controlDateNavigator_NavigateForward);
            this.controlDateNavigator.SettingsButtonClicked += new System.EventHandler(this.controlDateNavigator_SettingsButtonClicked);
            this.controlDateNavigator.ZoomOutClick += new System.EventHandler(this.controlDateNavigator_ZoomOutClick);
            this.controlDateNavigator.ZoomInClick += new System.EventHandler(this.controlDateNavigator_ZoomInClick);
            // 
            // timerTooltip
            // 
            this.timerTooltip.Interval = 1000;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            // 
            // FormWeekView
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(890, 584);
            this.Controls.Add(this.ultraDayView);
            this.Controls.Add(this.ultraWeekView);
            this.Controls.Add(this.controlDateNavigator);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormWeekView";
            this.ShowInTaskbar = false;
            this.Text = "Week";
            this.Resize += new System.EventHandler(this.FormWeekView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraWeekView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
