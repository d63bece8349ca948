/*
 * Hosts a day view under a date navigator bar, binds it to a UltraCalendarInfo, and turns the
 * navigator's back, forward and zoom clicks into changes of the selected date range and the time
 * slot interval. The time slot length comes from a text setting in ProgramSettings, with a
 * separate desktop setting when the MDI parent is FormDesktopCalendar. Zoom clicks check a named
 * menu item on the parent form and then call UpdateZoomEnabled. Most day view events are re-raised
 * through same-named public events, and resizing or editing an appointment opens and closes an
 * operation on Utilities.UndoStack. CalendarInfo must be assigned before navigation, zoom or
 * UpdateTimeSlots run, since they dereference m_calendarInfo.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Shared;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDayView : Form
    {
        /// <summary>
        /// Calendar data shared with the day view. The CalendarInfo setter subscribes to its
        /// selected-range change, and Dispose in the designer half removes that subscription.
        /// </summary>
        private UltraCalendarInfo m_calendarInfo;
        /// <summary>
        /// Static, so one flag is shared by every FormDayView instance. AppointmentResizing sets
        /// it, and AppointmentResized, MouseDown and KeyDown clear it.
        /// </summary>
        private static bool m_resizingAppointment;
        private bool m_fileDragDropActive;

        /// <summary>
        /// These events re-raise the day view's own events with the original sender and argument
        /// objects, so outside code can subscribe without reaching the private ultraDayView field.
        /// </summary>
        public event AppointmentsDragDropHandler AppointmentsDragDrop;
        public event AppointmentsDraggingHandler AppointmentsDragging;
        public event CancelableAppointmentEventHandler BeforeAppointmentEdited;
        public event BeforeAppointmentToolTipDisplayedEventHandler BeforeAppointmentToolTipDisplayed;
        /// <summary>
        /// Hides Form.KeyDown. It is raised only for keys that the Ctrl+Left and Ctrl+Right paging
        /// in ultraDayView_KeyDown did not handle.
        /// </summary>
        public new event KeyEventHandler KeyDown;
        public new event MouseEventHandler MouseDown;
        /// <summary>
        /// Not raised directly by the day view. timerTooltip_Tick raises it after the tooltip
        /// delay, with null event arguments.
        /// </summary>
        public new event UIElementEventHandler MouseEnterElement;
        /// <summary>
        /// Raised by controlDateNavigator_MaximizeCommanded and
        /// controlDateNavigator_RestoreCommanded respectively, which pass their sender and
        /// arguments through.
        /// </summary>
        public event EventHandler MaximizeCommanded;
        public event EventHandler RestoreCommanded;
        public event EventHandler SettingsButtonClicked;

        /// <summary>
        /// Because the backing field is static, this reports the last resize start or end seen by
        /// any FormDayView, not only by this instance.
        /// </summary>
        public static bool IsResizingAppointment
        {
            get
            {
                return FormDayView.m_resizingAppointment;
            }
        }

        /// <summary>
        /// Write-only. It binds both this form and the day view to the same object. Removing the
        /// handler before adding it means assigning the same instance twice still leaves a single
        /// subscription. Assigning null clears both references and subscribes nothing.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            set
            {
                m_calendarInfo = value;
                ultraDayView.CalendarInfo = value;

                if (m_calendarInfo != null)
                {
                    m_calendarInfo.AfterSelectedDateRangeChange -= new EventHandler(calendarInfo_AfterSelectedDateRangeChange);
                    m_calendarInfo.AfterSelectedDateRangeChange += new EventHandler(calendarInfo_AfterSelectedDateRangeChange);
                }
            }
        }

        /// <summary>
        /// Returns the designer's ControlDayView through its UltraDayView type, so callers can
        /// reach the full day view API.
        /// </summary>
        public UltraDayView DayView
        {
            get
            {
                return ultraDayView;
            }
        }

        /// <summary>
        /// Reads only the first selected range of the day view's calendar info. With no selection
        /// it falls back to DateTime.Today. For example, a selection of the 10th to the 12th gives
        /// the 10th.
        /// </summary>
        public DateTime FirstDisplayedDate
        {
            get
            {
                DateTime firstDate = DateTime.Today;

                if (ultraDayView.CalendarInfo.SelectedDateRanges.Count > 0)
                {
                    firstDate = ultraDayView.CalendarInfo.SelectedDateRanges[0].StartDate;
                }

                return firstDate;
            }
        }

        /// <summary>
        /// Mirrors FirstDisplayedDate. It returns the end of the first selected range, or today
        /// when nothing is selected, so the 10th to the 12th gives the 12th.
        /// </summary>
        public DateTime LastDisplayedDate
        {
            get
            {
                DateTime lastDate = DateTime.Today;

                if (ultraDayView.CalendarInfo.SelectedDateRanges.Count > 0)
                {
                    lastDate = ultraDayView.CalendarInfo.SelectedDateRanges[0].EndDate;
                }

                return lastDate;
            }
        }

        /// <summary>
        /// Pushes one style library name to both the navigator and the day view so the two controls
        /// are styled alike.
        /// </summary>
        public string StyleLibraryName
        {
            set
            {
                controlDateNavigator.StyleLibraryName = value;
                ultraDayView.StyleLibraryName = value;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public FormDayView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Installs a DayViewDrawFilter as the day view's draw filter, so that filter takes
            // part in how the day view's elements are drawn.
            ultraDayView.DrawFilter = new DayViewDrawFilter();

            // Runs after InitializeComponent, so it replaces the MONTH view that the designer
            // assigned to the navigator.
            controlDateNavigator.View = ControlDateNavigator.ViewType.DAY;
        }

        /// <summary>
        /// Updates the zoom controls to disable the zoom in and zoom out menu items/tool buttons at the limits.
        /// </summary>
        public void UpdateZoomEnabled()
        {
            // Both zoom directions start enabled and are turned off only at the two ends of the
            // interval ladder. "1 minute" disables zoom in and "60 minutes" disables zoom out. For
            // those two ends the interval is also reapplied, and any other value leaves
            // TimeSlotInterval as it is.
            try
            {
                controlDateNavigator.EnableZoomIn = true;
                controlDateNavigator.EnableZoomOut = true;

                // A FormDesktopCalendar parent reads DesktopTimeSlotIntervalDayView. Any other
                // parent, including none, reads TimeSlotIntervalDayView. The text is lower-cased
                // first, so "60 Minutes" matches "60 minutes".
                if (this.MdiParent is FormDesktopCalendar)
                {
                    switch (ProgramSettings.DesktopTimeSlotIntervalDayView.ToLower())
                    {
                        case "1 minute":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                            controlDateNavigator.EnableZoomIn = false;
                            break;
                        case "60 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                            controlDateNavigator.EnableZoomOut = false;
                            break;
                    }
                }
                else
                {
                    switch (ProgramSettings.TimeSlotIntervalDayView.ToLower())
                    {
                        case "1 minute":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                            controlDateNavigator.EnableZoomIn = false;
                            break;
                        case "60 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                            controlDateNavigator.EnableZoomOut = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Records the exception with ErrorHandler.StackError and then throws it on to the
                // caller.
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Updates the current time slot interval using the Day View settings.
        /// Attempts to ensure an appropriate time scroll position for the time interval.
        /// </summary>
        public void UpdateTimeSlots()
        {
            // Maps the lower-cased text setting to a TimeSlotInterval. For example, "15 Minutes"
            // becomes "15 minutes" and selects FifteenMinutes. The parent form picks the setting
            // in the same way as in UpdateZoomEnabled.
            try
            {
                if (this.MdiParent is FormDesktopCalendar)
                {
                    switch (ProgramSettings.DesktopTimeSlotIntervalDayView.ToLower())
                    {
                        case "1 minute":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                            break;
                        case "2 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TwoMinutes;
                            break;
                        case "3 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.ThreeMinutes;
                            break;
                        case "4 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.FourMinutes;
                            break;
                        case "5 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.FiveMinutes;
                            break;
                        case "6 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.SixMinutes;
                            break;
                        case "10 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TenMinutes;
                            break;
                        case "12 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TwelveMinutes;
                            break;
                        case "15 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;
                            break;
                        case "20 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TwentyMinutes;
                            break;
                        case "30 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.HalfHour;
                            break;
                        case "60 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                            break;
                        // Any text not listed, including an empty setting, falls back to half-hour
                        // slots.
                        default:
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.HalfHour;
                            break;
                    }
                }
                else
                {
                    switch (ProgramSettings.TimeSlotIntervalDayView.ToLower())
                    {
                        case "1 minute":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.OneMinute;
                            break;
                        case "2 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TwoMinutes;
                            break;
                        case "3 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.ThreeMinutes;
                            break;
                        case "4 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.FourMinutes;
                            break;
                        case "5 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.FiveMinutes;
                            break;
                        case "6 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.SixMinutes;
                            break;
                        case "10 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TenMinutes;
                            break;
                        case "12 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TwelveMinutes;
                            break;
                        case "15 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;
                            break;
                        case "20 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.TwentyMinutes;
                            break;
                        case "30 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.HalfHour;
                            break;
                        case "60 minutes":
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.SixtyMinutes;
                            break;
                        default:
                            ultraDayView.TimeSlotInterval = TimeSlotInterval.HalfHour;
                            break;
                    }
                }

                // Scrolls to a fixed time of day measured from today's midnight. For example, a
                // FirstVisibleTimeSlotMinutes of 480 gives today at 08:00.
                DateTime startNow = DateTime.Today;
                TimeSpan minutes = TimeSpan.FromMinutes(ProgramSettings.FirstVisibleTimeSlotMinutes);
                ultraDayView.EnsureTimeSlotVisible(startNow + minutes, true);

                // Runs after the default scroll, so a selected appointment's start takes
                // precedence over the configured first slot. Start times in year 1, such as
                // DateTime.MinValue, are skipped.
                if (m_calendarInfo.SelectedAppointments.Count > 0)
                {
                    Appointment appointment = m_calendarInfo.SelectedAppointments[0];
                    if (appointment.StartDateTime.Year > 1)
                    {
                        ultraDayView.EnsureTimeSlotVisible(appointment.StartDateTime, true);
                    }
                }

                if (ProgramSettings.AdditionalTimeZoneFlag)
                {
                    ultraDayView.AdditionalTimeZoneVisible = false;
                }
                else
                {
                    ultraDayView.AdditionalTimeZoneVisible = false;
                }

                // Called last so that the zoom buttons, and the interval at either end of the
                // ladder, match the setting just applied.
                UpdateZoomEnabled();
            }
            catch (Exception ex)
            {
                // A bare throw rethrows after logging and keeps the original stack trace.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the Appointment or Recurrence Master located at the current mouse position
        /// </summary>
        /// <returns>Appointment/Recurrence Master at mouse position</returns>
        private Appointment GetAppointmentAtMousePosition()
        {
            // Control.MousePosition is in screen coordinates. It is converted to the day view's
            // client coordinates before hit-testing for an appointment.
            Point screenPoint = Control.MousePosition;
            Point ctrlClientPoint = ultraDayView.PointToClient(screenPoint);
            return ultraDayView.GetAppointmentFromPoint(ctrlClientPoint);
        }

        #region Event Handlers

        /// <summary>
        /// Keeps the navigator's date label in step with the calendar's selection. Only the first
        /// selected range is used, and an empty selection leaves the navigator unchanged.
        /// </summary>
        private void calendarInfo_AfterSelectedDateRangeChange(object sender, EventArgs e)
        {
            try
            {
                if (m_calendarInfo.SelectedDateRanges.Count > 0)
                {
                    DateTime startDate = m_calendarInfo.SelectedDateRanges[0].StartDate;
                    DateTime endDate = m_calendarInfo.SelectedDateRanges[0].EndDate;

                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        // On the desktop calendar, the end date is recomputed from the start and
                        // the configured day count, whatever end was selected. For example, a
                        // start on the 10th with DesktopDayViewDayCount 3 gives the 12th.
                        endDate = startDate.AddDays(ProgramSettings.DesktopDayViewDayCount - 1);
                    }

                    controlDateNavigator.SetCurrentDateRange(startDate, endDate);

                    // When today falls inside the selection, the view scrolls to the current time
                    // of day.
                    if (m_calendarInfo.SelectedDateRanges.Exists(DateTime.Today))
                    {
                        ultraDayView.EnsureTimeSlotVisible(DateTime.Now, true);
                    }

                    // Under FormMain, the navigator range is then replaced by the dates of the
                    // first and last columns the day view actually has in view.
                    if (ultraDayView.InViewColumns.Count > 0 && this.MdiParent is FormMain)
                    {
                        controlDateNavigator.SetCurrentDateRange(ultraDayView.InViewColumns[0].Date, ultraDayView.InViewColumns[ultraDayView.InViewColumns.Count - 1].Date);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        private void ultraDayView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Any mouse press ends the resizing state before the press is passed on to
                // subscribers.
                FormDayView.m_resizingAppointment = false;
                if (this.MouseDown != null)
                {
                    this.MouseDown(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraDayView_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                // Reacts only while this kind of day view is the active one: the main form's flag
                // for a FormMain parent, or the desktop calendar's flag for a FormDesktopCalendar
                // parent.
                if ((this.MdiParent is FormMain && Utilities.MainForm.IsDayViewActive) ||
                    (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsDayViewActive))
                {
                    // Stops a pending countdown so that the new Interval is counted from this
                    // moment.
                    if (timerTooltip.Enabled)
                    {
                        timerTooltip.Stop();
                    }

                    // GetContext with true also searches the element's parents. Over an
                    // appointment the tick waits one second, and elsewhere it waits 50 ms.
                    if (e.Element.GetContext(typeof(Appointment), true) != null)
                    {
                        timerTooltip.Interval = 1000;
                        timerTooltip.Start();
                    }
                    else
                    {
                        timerTooltip.Interval = 50;
                    }

                    // The tick raises MouseEnterElement. Entering an appointment therefore
                    // surfaces one second later, unless another enter or leave restarts the timer
                    // first.
                    timerTooltip.Enabled = true;
                    timerTooltip.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraDayView_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            try
            {
                if ((this.MdiParent is FormMain && Utilities.MainForm.IsDayViewActive) ||
                    (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsDayViewActive))
                {
                    // Leaving an element cuts any pending one-second wait down to 50 ms, so
                    // subscribers hear about the leave almost at once.
                    if (timerTooltip.Enabled)
                    {
                        timerTooltip.Stop();
                    }
                    timerTooltip.Enabled = true;
                    timerTooltip.Interval = 50;
                    timerTooltip.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Forwards the day view's drop with the same sender and arguments. Exceptions thrown by
        /// subscribers are shown through ErrorHandler.DisplayError rather than passed back into the
        /// control.
        /// </summary>
        private void ultraDayView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            try
            {
                if (this.AppointmentsDragDrop != null)
                {
                    this.AppointmentsDragDrop(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Forwards each drag step unchanged, so changes subscribers make to the shared argument
        /// object are seen by the day view.
        /// </summary>
        private void ultraDayView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            try
            {
                if (this.AppointmentsDragging != null)
                {
                    this.AppointmentsDragging(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Passes the same cancelable argument object to subscribers, so whatever they set on it
        /// takes effect for the day view's edit.
        /// </summary>
        private void ultraDayView_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            try
            {
                if (this.BeforeAppointmentEdited != null)
                {
                    this.BeforeAppointmentEdited(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Passes the tooltip arguments to subscribers before the day view shows the tooltip, so
        /// subscribers can act on the shared argument object first.
        /// </summary>
        private void ultraDayView_BeforeAppointmentToolTipDisplayed(object sender, BeforeAppointmentToolTipDisplayedEventArgs e)
        {
            try
            {
                if (this.BeforeAppointmentToolTipDisplayed != null)
                {
                    this.BeforeAppointmentToolTipDisplayed(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Ctrl+Left and Ctrl+Right page backward and forward exactly like the navigator's arrows.
        /// Keys handled this way are not passed to the public KeyDown event.
        /// </summary>
        private void ultraDayView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                FormDayView.m_resizingAppointment = false;
                if (e.KeyCode == Keys.Left && e.Control == true)
                {
                    e.Handled = true;
                    // Null event arguments are passed, which the navigation handler never reads.
                    this.controlDateNavigator_NavigateBackward(this, null);
                }
                else if (e.KeyCode == Keys.Right && e.Control == true)
                {
                    e.Handled = true;
                    this.controlDateNavigator_NavigateForward(this, null);
                }

                if (!e.Handled)
                {
                    if (this.KeyDown != null)
                    {
                        this.KeyDown(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Moves the selection back by one page of days. The day view is detached while the
        /// selection is cleared and re-added, so it is rebound before the new range is added. For
        /// example, a navigator start on the 10th with DayViewDayCount 5 gives the 5th to the 9th.
        /// </summary>
        private void controlDateNavigator_NavigateBackward(object sender, EventArgs e)
        {
            try
            {
                if (this.MdiParent is FormDesktopCalendar)
                {
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(controlDateNavigator.StartDate.AddDays(-ProgramSettings.DesktopDayViewDayCount), true);
                    ultraDayView.CalendarInfo = null;

                    DateTime startDate = controlDateNavigator.StartDate;
                    DateTime endDate = controlDateNavigator.EndDate;

                    // On the desktop calendar, the page size is DesktopDayViewDayCount. A start on
                    // the 10th with a count of 3 gives a new range from the 7th to the 9th.
                    startDate = startDate.AddDays(-ProgramSettings.DesktopDayViewDayCount);

                    m_calendarInfo.SelectedDateRanges.Clear();
                    ultraDayView.CalendarInfo = m_calendarInfo;
                    // The range spans count days inclusive, hence count - 1 added to the start.
                    m_calendarInfo.SelectedDateRanges.Add(startDate, startDate.AddDays(ProgramSettings.DesktopDayViewDayCount - 1));
                }
                else
                {
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(controlDateNavigator.StartDate.AddDays(-ProgramSettings.DesktopDayViewDayCount), true);
                    ultraDayView.CalendarInfo = null;

                    DateTime startDate = controlDateNavigator.StartDate;
                    DateTime endDate = controlDateNavigator.EndDate;

                    startDate = startDate.AddDays(-ProgramSettings.DayViewDayCount);

                    m_calendarInfo.SelectedDateRanges.Clear();
                    ultraDayView.CalendarInfo = m_calendarInfo;
                    m_calendarInfo.SelectedDateRanges.Add(startDate, startDate.AddDays(ProgramSettings.DayViewDayCount - 1));
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                // Rebinds the day view even when an exception is thrown while it was detached from
                // the calendar info.
                this.ultraDayView.CalendarInfo = this.m_calendarInfo;
            }
        }

        /// <summary>
        /// Moves the selection forward by one page. For example, a navigator start on the 10th with
        /// DayViewDayCount 5 gives the 15th to the 19th. It uses the same detach, clear, rebind and
        /// add order as NavigateBackward.
        /// </summary>
        private void controlDateNavigator_NavigateForward(object sender, EventArgs e)
        {
            try
            {
                if (this.MdiParent is FormDesktopCalendar)
                {
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(controlDateNavigator.StartDate.AddDays(ProgramSettings.DesktopDayViewDayCount), true);
                    this.ultraDayView.CalendarInfo = null;

                    DateTime startDate = controlDateNavigator.StartDate;
                    DateTime endDate = controlDateNavigator.EndDate;

                    startDate = startDate.AddDays(ProgramSettings.DesktopDayViewDayCount);

                    this.m_calendarInfo.SelectedDateRanges.Clear();
                    this.ultraDayView.CalendarInfo = this.m_calendarInfo;
                    this.m_calendarInfo.SelectedDateRanges.Add(startDate, startDate.AddDays(ProgramSettings.DesktopDayViewDayCount - 1));
                }
                else
                {
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(controlDateNavigator.StartDate.AddDays(ProgramSettings.DesktopDayViewDayCount), true);
                    this.ultraDayView.CalendarInfo = null;

                    DateTime startDate = controlDateNavigator.StartDate;
                    DateTime endDate = controlDateNavigator.EndDate;

                    startDate = startDate.AddDays(ProgramSettings.DayViewDayCount);

                    this.m_calendarInfo.SelectedDateRanges.Clear();
                    this.ultraDayView.CalendarInfo = this.m_calendarInfo;
                    this.m_calendarInfo.SelectedDateRanges.Add(startDate, startDate.AddDays(ProgramSettings.DayViewDayCount - 1));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                // Ensures the day view is bound again even if a step above threw after it was set
                // to null.
                this.ultraDayView.CalendarInfo = this.m_calendarInfo;
            }
        }

        private void controlDateNavigator_MaximizeCommanded(object sender, EventArgs e)
        {
            try
            {
                if (this.MaximizeCommanded != null)
                {
                    this.MaximizeCommanded(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlDateNavigator_RestoreCommanded(object sender, EventArgs e)
        {
            try
            {
                if (this.RestoreCommanded != null)
                {
                    this.RestoreCommanded(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Relays the navigator's settings button so the host form can open its own settings UI.
        /// </summary>
        private void controlDateNavigator_SettingsButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (this.SettingsButtonClicked != null)
                {
                    this.SettingsButtonClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Opens one undo operation for the whole resize, and only when no operation is already
        /// current, so repeated Resizing events do not stack edits. Appointments without
        /// SerializableEventData in their Tag are not tracked, and the whole undo stack is cleared
        /// instead.
        /// </summary>
        private void ultraDayView_AppointmentResizing(object sender, AppointmentResizingEventArgs e)
        {
            try
            {
                FormDayView.m_resizingAppointment = true;

                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation == null)
                    {
                        UndoEditEvent operation = new UndoEditEvent(e.Appointment);
                        operation.Operation = SR.GetString("RESCHEDULE_EVENT");

                        Utilities.UndoStack.BeginEdit(operation);
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraDayView_AppointmentResized(object sender, AppointmentResizedEventArgs e)
        {
            try
            {
                // Clears the shared flag first, so IsResizingAppointment reads false even if the
                // undo bookkeeping below throws.
                FormDayView.m_resizingAppointment = false;

                if (e.Appointment.Tag is SerializableEventData)
                {
                    // Closes the operation that AppointmentResizing opened. If the current
                    // operation is not an UndoEditEvent, nothing is ended.
                    if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                    {
                        UndoEditEvent operation = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;
                        // For a variance, the operation records the UID of that appointment's
                        // event data, so the undo targets it.
                        if (e.Appointment.IsVariance)
                        {
                            EventData eventData = Utilities.GetEventData(e.Appointment);

                            operation.EventId = eventData.UID;
                        }

                        Utilities.UndoStack.EndEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Closes an open UndoEditEvent after an in-place edit, relabels it with the RENAME_EVENT
        /// text and records the event's UID. With no such operation current, nothing is ended.
        /// </summary>
        private void ultraDayView_AfterAppointmentEdited(object sender, AppointmentEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                    {
                        UndoEditEvent operation = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;
                        operation.Operation = SR.GetString("RENAME_EVENT");

                        EventData eventData = Utilities.GetEventData(e.Appointment);
                        operation.EventId = eventData.UID;

                        Utilities.UndoStack.EndEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Holds the navigator bar at its preferred height whenever the form is resized. The
        /// comparison avoids setting an unchanged height.
        /// </summary>
        private void FormDayView_Resize(object sender, EventArgs e)
        {
            try
            {
                if (controlDateNavigator.Height != controlDateNavigator.PreferredHeight)
                {
                    controlDateNavigator.Height = controlDateNavigator.PreferredHeight;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Steps one interval shorter by checking the parent's menu item for the next smaller
        /// length. For example, "15 minutes" checks "Day View Time Slot Length 12 Minutes". At "1
        /// minute", or with unrecognised text, no item is checked.
        /// </summary>
        private void controlDateNavigator_ZoomInClick(object sender, EventArgs e)
        {
            try
            {
                // The check also covers calls from the mouse wheel and keyboard paths, which do
                // not go through the navigator's button state.
                if (controlDateNavigator.EnableZoomIn)
                {
                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        FormDesktopCalendar desktopCalendar = (FormDesktopCalendar)this.MdiParent;
                        switch (ProgramSettings.DesktopTimeSlotIntervalDayView.ToLower())
                        {
                            case "1 minute":
                                break;
                            case "2 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 1 Minute");
                                break;
                            case "3 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 2 Minutes");
                                break;
                            case "4 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 3 Minutes");
                                break;
                            case "5 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 4 Minutes");
                                break;
                            case "6 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 5 Minutes");
                                break;
                            case "10 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 6 Minutes");
                                break;
                            case "12 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 10 Minutes");
                                break;
                            case "15 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 12 Minutes");
                                break;
                            case "20 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 15 Minutes");
                                break;
                            case "30 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 20 Minutes");
                                break;
                            case "60 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 30 Minutes");
                                break;
                        }
                    }
                    else
                    {
                        switch (ProgramSettings.TimeSlotIntervalDayView.ToLower())
                        {
                            case "1 minute":
                                break;
                            case "2 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 1 Minute");
                                break;
                            case "3 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 2 Minutes");
                                break;
                            case "4 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 3 Minutes");
                                break;
                            case "5 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 4 Minutes");
                                break;
                            case "6 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 5 Minutes");
                                break;
                            case "10 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 6 Minutes");
                                break;
                            case "12 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 10 Minutes");
                                break;
                            case "15 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 12 Minutes");
                                break;
                            case "20 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 15 Minutes");
                                break;
                            case "30 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 20 Minutes");
                                break;
                            case "60 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 30 Minutes");
                                break;
                        }
                    }

                    // After the zoom step, the view scrolls so the first selected appointment's
                    // start is shown at the new scale. Year-1 start times are skipped as in
                    // UpdateTimeSlots.
                    if (m_calendarInfo.SelectedAppointments.Count > 0)
                    {
                        Appointment appointment = m_calendarInfo.SelectedAppointments[0];
                        if (appointment.StartDateTime.Year > 1)
                        {
                            ultraDayView.EnsureTimeSlotVisible(appointment.StartDateTime, true);
                        }
                    }

                    // Rereads the setting to reset the zoom button limits and the interval at
                    // either end of the ladder.
                    UpdateZoomEnabled();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Steps one interval longer. For example, "20 minutes" checks "Day View Time Slot Length
        /// 30 Minutes". "60 minutes" does nothing, and unrecognised text checks the 60-minute item.
        /// </summary>
        private void controlDateNavigator_ZoomOutClick(object sender, EventArgs e)
        {
            try
            {
                if (controlDateNavigator.EnableZoomOut)
                {
                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        FormDesktopCalendar desktopCalendar = (FormDesktopCalendar)this.MdiParent;
                        switch (ProgramSettings.DesktopTimeSlotIntervalDayView.ToLower())
                        {
                            case "1 minute":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 2 Minutes");
                                break;
                            case "2 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 3 Minutes");
                                break;
                            case "3 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 4 Minutes");
                                break;
                            case "4 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 5 Minutes");
                                break;
                            case "5 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 6 Minutes");
                                break;
                            case "6 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 10 Minutes");
                                break;
                            case "10 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 12 Minutes");
                                break;
                            case "12 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 15 Minutes");
                                break;
                            case "15 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 20 Minutes");
                                break;
                            case "20 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 30 Minutes");
                                break;
                            case "30 minutes":
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 60 Minutes");
                                break;
                            case "60 minutes":
                                break;
                            default:
                                desktopCalendar.CheckMenuItem("Day View Time Slot Length 60 Minutes");
                                break;
                        }
                    }
                    else
                    {
                        switch (ProgramSettings.TimeSlotIntervalDayView.ToLower())
                        {
                            case "1 minute":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 2 Minutes");
                                break;
                            case "2 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 3 Minutes");
                                break;
                            case "3 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 4 Minutes");
                                break;
                            case "4 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 5 Minutes");
                                break;
                            case "5 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 6 Minutes");
                                break;
                            case "6 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 10 Minutes");
                                break;
                            case "10 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 12 Minutes");
                                break;
                            case "12 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 15 Minutes");
                                break;
                            case "15 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 20 Minutes");
                                break;
                            case "20 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 30 Minutes");
                                break;
                            case "30 minutes":
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 60 Minutes");
                                break;
                            case "60 minutes":
                                break;
                            default:
                                Utilities.MainForm.CheckMenuItem("Day View Time Slot Length 60 Minutes");
                                break;
                        }
                    }

                    if (m_calendarInfo.SelectedAppointments.Count > 0)
                    {
                        Appointment appointment = m_calendarInfo.SelectedAppointments[0];
                        if (appointment.StartDateTime.Year > 1)
                        {
                            ultraDayView.EnsureTimeSlotVisible(appointment.StartDateTime, true);
                        }
                    }

                    UpdateZoomEnabled();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Wheel down (negative delta) zooms out and wheel up zooms in, while a zero delta does
        /// nothing. The null arguments are never read by the zoom handlers.
        /// </summary>
        private void ultraDayView_MouseWheelMoved(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    controlDateNavigator_ZoomOutClick(this, null);
                }
                else if (e.Delta > 0)
                {
                    controlDateNavigator_ZoomInClick(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraDayView_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void ultraDayView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void ultraDayView_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// One-shot: the timer is stopped and disabled before the event is raised, so each enter or
        /// leave yields at most one MouseEnterElement. The timer is the sender and the arguments
        /// are null.
        /// </summary>
        private void timerTooltip_Tick(object sender, EventArgs e)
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
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion
    }
}
