/*
 * Borderless form that shows a whole year of months with a date navigator strip above it, paging a
 * year at a time. The calendar info given to CalendarInfo is shared with the month view, and its
 * selected-date-range changes snap the view and navigator to January through December of the
 * selected year. Navigator buttons and Ctrl+Left/Right move the view back or forward one year.
 * Clicks, double-clicks, settings clicks and tooltip timer ticks are re-raised as this form's own
 * events. Most handlers show errors through ErrorHandler, while the calendar info handler records
 * and rethrows them.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormYearView : Form
    {
        /// <summary>
        /// Holds the calendar info given to CalendarInfo, shared with the month view; navigation
        /// and click handlers read it, so it is expected to be set before the view is used.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo m_calendarInfo;

        /// <summary>
        /// Raised when the user single-clicks a blank space in the view.
        /// </summary>
        public event MouseEventHandler MouseClick;

        /// <summary>
        /// Raised when the user double-clicks in a blank space in the view.
        /// </summary>
        public new event EventHandler DoubleClick;

        /// <summary>
        /// Raised when the navigator requests that the view be maximized.
        /// </summary>
        public event EventHandler MaximizeCommanded;

        /// <summary>
        /// Raised when the navigator requests that the view be restored.
        /// </summary>
        public event EventHandler RestoreCommanded;

        /// <summary>
        /// Raised when the settings button of the navigator is clicked.
        /// </summary>
        public event EventHandler SettingsButtonClicked;

        /// <summary>
        /// The associated calendar info object whose contents are displayed in the control.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            set
            {
                // The same object is handed to the month view, which is why later handlers can
                // read the selection through either reference.
                m_calendarInfo = value;
                controlYearView.YearViewControl.CalendarInfo = value;
                // Removing before adding keeps a single subscription when the same object is
                // assigned again. Value must not be null, since its event is touched here.
                m_calendarInfo.AfterSelectedDateRangeChange -= new EventHandler(calendarInfo_AfterSelectedDateRangeChange);
                m_calendarInfo.AfterSelectedDateRangeChange += new EventHandler(calendarInfo_AfterSelectedDateRangeChange);
            }
        }

        /// <summary>
        /// The Year view control.
        /// </summary>
        public UltraMonthViewMulti YearView
        {
            get { return controlYearView.YearViewControl; }
        }

        /// <summary>
        /// The first date displayed in the view.
        /// </summary>
        public DateTime FirstDisplayedDate
        {
            get
            {
                // The result is the first day of the first displayed month.
                return new DateTime(this.controlYearView.YearViewControl.FirstMonth.Year.YearNumber, 
                                this.controlYearView.YearViewControl.FirstMonth.MonthNumber, 1);
            }
        }

        /// <summary>
        /// The last date displayed in the view.
        /// </summary>
        public DateTime LastDisplayedDate
        {
            get
            {
                // The displayed month count is the grid's width times its height. For example, a 4
                // by 3 grid gives 12; starting in January of year Y, the result is January of Y+1
                // minus one day, which is the last day of December of Y.
                int yearMonths = this.controlYearView.YearViewControl.MonthDimensions.Width * this.controlYearView.YearViewControl.MonthDimensions.Height;
                return FirstDisplayedDate.AddMonths(yearMonths).AddDays(-1);
            }
        }

        /// <summary>
        /// Initializes a new FormYearView
        /// </summary>
        public FormYearView()
        {
            InitializeComponent();

            // UpdateWeekHeader, called at the end of the constructor, may replace or clear this
            // filter.
            this.controlYearView.YearViewControl.CreationFilter = new MonthViewSingleCreationFilter(false, null);
            this.controlYearView.YearViewControl.Appearance.FontData.SizeInPoints = (float)ProgramSettings.YearViewFontSize;
            // This uses integer division: a font size of 10 gives a header padding height of 2,
            // and sizes below 4 give 0.
            this.controlYearView.YearViewControl.MonthHeaderPadding = new System.Drawing.Size(0, ProgramSettings.YearViewFontSize / 4);

            // Navigator control
            this.controlDateNavigator.View = ControlDateNavigator.ViewType.YEAR;
            // The navigator pages by year only, so its zoom buttons are hidden.
            this.controlDateNavigator.ShowZoomButtons = false;
            // Applied last so the week-number setting decides the final creation filter.
            UpdateWeekHeader();
        }

        /// <summary>
        /// Sets up the month view control to display or hide week numbers.
        /// </summary>
        public void UpdateWeekHeader()
        {
            // The creation filter is installed only while week numbers are shown and is removed
            // otherwise; call this again after the setting changes to apply it.
            if (ProgramSettings.ShowWeekNumbers)
            {
                this.controlYearView.YearViewControl.WeekNumbersVisible = true;
                this.controlYearView.YearViewControl.CreationFilter = new MonthViewSingleCreationFilter(false, null);
            }
            else
            {
                this.controlYearView.YearViewControl.WeekNumbersVisible = false;
                this.controlYearView.YearViewControl.CreationFilter = null;
            }
        }

        #region Event Handlers

        private void calendarInfo_AfterSelectedDateRangeChange(object sender, EventArgs e)
        {
            try
            {
                // Only reacts while something is selected, so clearing the selection leaves the
                // displayed year unchanged.
                if (m_calendarInfo.SelectedDateRanges.Count > 0)
                {
                    // The active day is a fallback that the start of the first selected range
                    // replaces when one exists.
                    DateTime firstDate = this.controlYearView.YearViewControl.CalendarInfo.ActiveDay.Date;
                    if (this.controlYearView.YearViewControl.CalendarInfo.SelectedDateRanges.Count > 0)
                    {
                        firstDate = this.controlYearView.YearViewControl.CalendarInfo.SelectedDateRanges[0].StartDate;
                    }
                    // Snaps to January of the selected year. For example, a selection starting in
                    // mid-June shows January to December of that year, and the navigator gets the
                    // first to the last day of that year.
                    DateTime yearStart = new DateTime(firstDate.Year, 1, 1);
                    this.controlYearView.YearViewControl.FirstMonth = m_calendarInfo.GetMonth(yearStart);
                    this.controlDateNavigator.SetCurrentDateRange(yearStart, yearStart.AddMonths(12).AddDays(-1));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // Logged, then rethrown to the calendar info raising the event rather than shown
                // here.
                throw;
            }
        }

        private void controlDateNavigator_NavigateBackward(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset in finally even when the year change fails.
                Cursor.Current = Cursors.WaitCursor;
                // Steps from the year of the first displayed month, not from the selection, so one
                // press moves the view by exactly one year and realigns it to January.
                DateTime yearStart = new DateTime(controlYearView.YearViewControl.FirstMonth.Year.YearNumber - 1, 1, 1);
                controlYearView.YearViewControl.FirstMonth = m_calendarInfo.GetMonth(yearStart);
                controlDateNavigator.SetCurrentDateRange(yearStart, yearStart.AddMonths(12).AddDays(-1));
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void controlDateNavigator_NavigateForward(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Same as backward, with the year incremented.
                DateTime yearStart = new DateTime(controlYearView.YearViewControl.FirstMonth.Year.YearNumber + 1, 1, 1);
                this.controlYearView.YearViewControl.FirstMonth = m_calendarInfo.GetMonth(yearStart);
                controlDateNavigator.SetCurrentDateRange(yearStart, yearStart.AddMonths(12).AddDays(-1));
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void controlDateNavigator_MaximizeCommanded(object sender, EventArgs e)
        {
            try
            {
                // Passes the navigator's original sender and args through unchanged.
                if (MaximizeCommanded != null)
                {
                    MaximizeCommanded(sender, e);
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
                if (RestoreCommanded != null)
                {
                    RestoreCommanded(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlDateNavigator_SettingsButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (SettingsButtonClicked != null)
                {
                    SettingsButtonClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlYearView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Any appointment selection is cleared before subscribers see the click, so a
                // click in the view deselects appointments.
                if (m_calendarInfo.SelectedAppointments.Count > 0)
                {
                    m_calendarInfo.SelectedAppointments.Clear();
                }

                if (MouseClick != null)
                {
                    MouseClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlYearView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (DoubleClick != null)
                {
                    DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlYearView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+Left and Ctrl+Right page by a year; marking them handled keeps the key from
                // being processed further.
                if (e.KeyCode == Keys.Left && e.Control)
                {
                    e.Handled = true;
                    // The navigation handlers read neither argument, so this and null are passed.
                    controlDateNavigator_NavigateBackward(this, null);
                }
                else if (e.KeyCode == Keys.Right && e.Control)
                {
                    e.Handled = true;
                    controlDateNavigator_NavigateForward(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormYearView_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps the docked navigator at its preferred height as the form resizes,
                // assigning only when the height differs.
                if (this.controlDateNavigator.Height != this.controlDateNavigator.PreferredHeight)
                {
                    this.controlDateNavigator.Height = this.controlDateNavigator.PreferredHeight;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormYearView_Load(object sender, EventArgs e)
        {
            
        }

        #endregion

        #region Tooltip events

        /// <summary>
        /// Raised when the cursor hovers over an element for some time.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;

        private void controlYearView_MouseEnterElement(object sender, UIElementEventArgs e)
        {
        }

        private void controlYearView_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
        }

        private void timerTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping here makes the timer one-shot: each start yields a single tick after
                // the 1000 ms interval set in the designer.
                timerTooltip.Stop();
                timerTooltip.Enabled = false;
                if (MouseEnterElement != null)
                {
                    // Raised with the timer as sender and null args, so handlers cannot learn the
                    // element from the arguments.
                    MouseEnterElement(sender, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        protected override void Dispose(bool disposing) 
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            // Only unhooked when a calendar info was assigned; otherwise the calendar info would
            // keep a reference to this form through the handler.
            if (m_calendarInfo != null)
            {
                m_calendarInfo.AfterSelectedDateRangeChange -= new EventHandler(calendarInfo_AfterSelectedDateRangeChange);
            }
            // Detaches several of the handlers the designer attached, before base disposal.
            this.controlYearView.DoubleClick -= new EventHandler(controlYearView_DoubleClick);
            this.controlYearView.MouseClick -= new MouseEventHandler(controlYearView_MouseClick);
            this.controlYearView.KeyDown -= new KeyEventHandler(controlYearView_KeyDown);
            this.controlDateNavigator.SettingsButtonClicked -= new EventHandler(controlDateNavigator_SettingsButtonClicked);
            this.controlDateNavigator.NavigateBackward -= new EventHandler(controlDateNavigator_NavigateBackward);
            this.controlDateNavigator.NavigateForward -= new EventHandler(controlDateNavigator_NavigateForward);
            this.Resize -= new EventHandler(this.FormYearView_Resize);

            base.Dispose(disposing);
        }
    }
}
