using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's calendar views: the day, week and month views, child windows of the
    /// main window that show its calendar data.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private FormDayView m_formDayView = null;
        private FormWeekView m_formWeekView = null;
        private FormMonthView m_formMonthView = null;

        #endregion

        #region Joining pieces

        partial void InitializeViews()
        {
            try
            {
                m_formDayView = new FormDayView();
                m_formDayView.CalendarInfo = m_calendarInfo;
                m_formDayView.MdiParent = this;
                m_formDayView.WindowState = FormWindowState.Maximized;
                m_formDayView.Show();

                m_formWeekView = new FormWeekView();
                m_formWeekView.CalendarInfo = m_calendarInfo;
                m_formWeekView.MdiParent = this;
                m_formWeekView.WindowState = FormWindowState.Maximized;
                m_formWeekView.Show();

                m_formMonthView = new FormMonthView();
                m_formMonthView.CalendarInfo = m_calendarInfo;
                m_formMonthView.MdiParent = this;
                m_formMonthView.WindowState = FormWindowState.Maximized;
                m_formMonthView.Show();

                // The view that was active when the program last closed comes to the front.
                if (ProgramSettings.DayViewIsActive)
                {
                    m_formDayView.Activate();
                }
                else if (ProgramSettings.WeekViewIsActive)
                {
                    m_formWeekView.Activate();
                }
                else
                {
                    m_formMonthView.Activate();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        partial void ProcessViewToolClick(string key)
        {
            switch (key)
            {
                case "Day View":
                    m_formDayView.Activate();
                    break;
                case "Week View":
                    m_formWeekView.Activate();
                    break;
                case "Month View":
                    m_formMonthView.Activate();
                    break;
            }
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
                m_formDayView.Activate();
            }
        }

        #endregion
    }
}
