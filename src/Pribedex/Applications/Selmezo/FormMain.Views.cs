using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's calendar views: the day, week, month, year and timeline views, child
    /// windows of the main window that show its calendar data; the View menu brings one to the front.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private FormDayView m_formDayView = null;
        private FormWeekView m_formWeekView = null;
        private FormMonthView m_formMonthView = null;

        /// <summary>The view windows by the key of the View menu command that shows them.</summary>
        private System.Collections.Generic.Dictionary<string, Form> m_views = new System.Collections.Generic.Dictionary<string, Form>();

        #endregion

        /// <summary>Makes the year view (FormMain.YearView.cs) when that piece is built.</summary>
        partial void InitializeYearView();

        /// <summary>Makes the timeline view (FormMain.TimelineView.cs) when that piece is built.</summary>
        partial void InitializeTimelineView();

        /// <summary>Gets the displayed dates of the year view when it is the active view.</summary>
        partial void GetYearViewDisplayedDates(ref DateTime first, ref DateTime last);

        /// <summary>Gets the displayed dates of the timeline view when it is the active view.</summary>
        partial void GetTimelineViewDisplayedDates(ref DateTime first, ref DateTime last);

        /// <summary>
        /// Keeps a view or list window open when the user closes it with its close box: it is made
        /// once, and its menu only brings it back. Closing the main window still closes it.
        /// </summary>
        private static void KeepChildWindowOpen(object sender, FormClosingEventArgs e)
        {
            e.Cancel |= e.CloseReason == CloseReason.UserClosing;
        }

        /// <summary>
        /// Shows a view window as a maximized child of the main window on its calendar data, and
        /// keeps it under the View menu command that brings it to the front. Its close box closes
        /// nothing: it is made once, and the menu only brings it back.
        /// </summary>
        private void AddView(string key, Form view)
        {
            view.FormClosing += KeepChildWindowOpen;
            view.MdiParent = this;
            view.WindowState = FormWindowState.Maximized;
            view.Show();
            m_views[key] = view;
        }

        #region Joining pieces

        partial void InitializeViews()
        {
            try
            {
                // The views' draw filters reach the main window through these while they are made.
                WeekViewDrawFilter.MainForm = this;
                MonthViewMultiDrawFilter.MainForm = this;
                DayViewDrawFilter.MainForm = this;
                DesktopAlertDrawFilter.MainForm = this;

                m_formDayView = new FormDayView();
                m_formDayView.CalendarInfo = m_calendarInfo;
                AddView("Day View", m_formDayView);

                m_formWeekView = new FormWeekView();
                m_formWeekView.CalendarInfo = m_calendarInfo;
                AddView("Week View", m_formWeekView);

                m_formMonthView = new FormMonthView();
                m_formMonthView.CalendarInfo = m_calendarInfo;
                AddView("Month View", m_formMonthView);

                // A drag of items in these views goes to BeginDrag and EndDrag (FormMain.Undo.cs).
                m_formDayView.AppointmentsDragging += View_AppointmentsDragging;
                m_formDayView.AppointmentsDragDrop += View_AppointmentsDragDrop;
                m_formWeekView.AppointmentsDragging += View_AppointmentsDragging;
                m_formWeekView.AppointmentsDragDrop += View_AppointmentsDragDrop;
                m_formMonthView.AppointmentsDragging += View_AppointmentsDragging;
                m_formMonthView.AppointmentsDragDrop += View_AppointmentsDragDrop;
                // Keys pressed in these views go to KeyEvent (FormMain.Calendar.cs), as from the desktop calendar's views.
                m_formDayView.KeyDown += (sender, e) => KeyEvent(false, e);
                m_formWeekView.KeyDown += (sender, e) => KeyEvent(false, e);
                m_formMonthView.KeyDown += (sender, e) => KeyEvent(false, e);
                // Their Settings buttons open their submenus of the View menu (FormMain.cs), as the desktop calendar opens its own.
                m_formDayView.SettingsButtonClicked += (sender, e) => this.ultraToolbarsManager.ShowPopup("Day View Time Slot Length", this);
                m_formWeekView.SettingsButtonClicked += (sender, e) => this.ultraToolbarsManager.ShowPopup("Week View Time Slot Length", this);
                m_formMonthView.SettingsButtonClicked += (sender, e) => this.ultraToolbarsManager.ShowPopup("Weeks", this);

                InitializeYearView();
                InitializeTimelineView();

                // The saved time slot lengths and weeks come back: ticking their View menu items
                // applies them to the views (ProcessViewToolClick), as the desktop calendar's Load
                // does for its own views; the whole month has no item.
                CheckMenuItem("Day View Time Slot Length " + ProgramSettings.TimeSlotIntervalDayView);
                CheckMenuItem("Week View Time Slot Length " + ProgramSettings.TimeSlotIntervalWeekView);
                if (ProgramSettings.MonthViewWholeMonth)
                {
                    m_formMonthView.ShowWholeMonth();
                }
                else
                {
                    CheckMenuItem(ProgramSettings.MonthViewWeekCount == 1 ? "1 Week" : ProgramSettings.MonthViewWeekCount + " Weeks");
                }

                // The view that was active when the program last closed comes to the front, now
                // and again once the main window is shown.
                Form activeView = m_formMonthView;
                if (ProgramSettings.DayViewIsActive)
                {
                    activeView = m_formDayView;
                }
                else if (ProgramSettings.WeekViewIsActive)
                {
                    activeView = m_formWeekView;
                }
                else if (ProgramSettings.YearViewIsActive)
                {
                    activeView = m_formYearView;
                }
                else if (ProgramSettings.TimelineViewIsActive)
                {
                    activeView = m_formTimelineView;
                }
                ShowView(activeView);
                // The views start on today (the week view builds its days from the selected date).
                this.Shown += delegate { GoToTodayNow(); ShowView(activeView); };
                // The view or list in front is kept for the next start, as the desktop calendar keeps its own.
                this.MdiChildActivate += delegate
                {
                    if (m_isInitialized && !m_isDisposing)
                    {
                        ProgramSettings.DayViewIsActive = this.IsDayViewActive;
                        ProgramSettings.WeekViewIsActive = this.IsWeekViewActive;
                        ProgramSettings.MonthViewIsActive = this.IsMonthViewActive;
                        ProgramSettings.YearViewIsActive = this.IsYearViewActive;
                        ProgramSettings.TimelineViewIsActive = this.IsTimelineViewActive;
                        ProgramSettings.EventListViewIsActive = this.ActiveMdiChild == m_formEventListView;
                        ProgramSettings.TaskListViewIsActive = this.ActiveMdiChild == m_formTaskListView;
                        ProgramSettings.NoteListViewIsActive = this.ActiveMdiChild == m_formNoteListView;
                        ProgramSettings.ContactListViewIsActive = this.ActiveMdiChild == m_formContactListView;
                    }
                };
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        partial void ProcessViewToolClick(string key)
        {
            Form view;
            if (key == "Desktop Calendar" || key == "Mini Desktop Calendar")
            {
                ShowDesktopCalendar(key == "Mini Desktop Calendar");
            }
            else if (m_views.TryGetValue(key, out view))
            {
                ShowView(view);
            }
            else if (key.StartsWith("Day View Time Slot Length "))
            {
                ProgramSettings.TimeSlotIntervalDayView = key.Substring("Day View Time Slot Length ".Length);
                m_formDayView.UpdateTimeSlots();
            }
            else if (key.StartsWith("Week View Time Slot Length "))
            {
                ProgramSettings.TimeSlotIntervalWeekView = key.Substring("Week View Time Slot Length ".Length);
                m_formWeekView.UpdateTimeSlots();
            }
            else if (key == "1 Week" || key.EndsWith(" Weeks"))
            {
                ProgramSettings.MonthViewWholeMonth = false;
                ProgramSettings.MonthViewWeekCount = int.Parse(key.Substring(0, key.IndexOf(' ')));
                m_formMonthView.MonthView.VisibleWeeks = ProgramSettings.MonthViewWeekCount;
                m_formMonthView.MonthView.ScrollChangeLarge = ProgramSettings.MonthViewWeekCount;
                m_formMonthView.UpdateZoomEnabled();
                m_formMonthView.UpdateDateRangeLabel();
            }
        }

        /// <summary>
        /// Brings a view to the front of the main window, filling it again after the Restore or
        /// Minimize box, and makes it the active view (also before the main window is shown).
        /// </summary>
        private void ShowView(Form view)
        {
            // Through its normal state: straight from minimized it would be maximized a caption too high.
            view.WindowState = FormWindowState.Normal;
            view.BringToFront();
            view.Activate();
            view.WindowState = FormWindowState.Maximized;
        }

        partial void GetDisplayedDates(ref DateTime first, ref DateTime last)
        {
            if (this.IsDayViewActive)
            {
                first = m_formDayView.FirstDisplayedDate;
                last = m_formDayView.LastDisplayedDate;
            }
            else if (this.IsWeekViewActive)
            {
                first = m_formWeekView.FirstDisplayedDate;
                last = m_formWeekView.LastDisplayedDate;
            }
            else if (this.IsMonthViewActive)
            {
                first = m_formMonthView.FirstDisplayedDate;
                last = m_formMonthView.LastDisplayedDate;
            }
            else
            {
                GetYearViewDisplayedDates(ref first, ref last);
                GetTimelineViewDisplayedDates(ref first, ref last);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the day view window.
        /// </summary>
        public FormDayView DayView
        {
            get { return m_formDayView; }
        }

        /// <summary>
        /// Gets the week view window.
        /// </summary>
        public FormWeekView WeekView
        {
            get { return m_formWeekView; }
        }

        /// <summary>
        /// Gets the month view window.
        /// </summary>
        public FormMonthView MonthView
        {
            get { return m_formMonthView; }
        }

        /// <summary>
        /// Gets a value indicating whether the day view is the active view.
        /// </summary>
        public bool IsDayViewActive
        {
            get { return m_formDayView != null && this.ActiveMdiChild == m_formDayView; }
        }

        /// <summary>
        /// Gets a value indicating whether the week view is the active view.
        /// </summary>
        public bool IsWeekViewActive
        {
            get { return m_formWeekView != null && this.ActiveMdiChild == m_formWeekView; }
        }

        /// <summary>
        /// Gets a value indicating whether the month view is the active view.
        /// </summary>
        public bool IsMonthViewActive
        {
            get { return m_formMonthView != null && this.ActiveMdiChild == m_formMonthView; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows one day in the day view (e.g. from the "more" indicator of a crowded day).
        /// </summary>
        /// <param name="day">The day.</param>
        public void ShowDay(Infragistics.Win.UltraWinSchedule.Day day)
        {
            GoToDate(day.Date);
            if (m_formDayView != null)
            {
                ShowView(m_formDayView);
            }
        }

        #endregion
    }
}
