using Infragistics.Win;
namespace Pribedex.Applications.Selmezo
{
    public class FormMonthView : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo m_calendarInfo;
        private bool m_fileDragDropActive;
        private System.ComponentModel.IContainer components;
        private ControlMonthView ultraMonthViewSingle;
        private ControlDateNavigator controlDateNavigator;
        private System.Windows.Forms.Timer timerTooltip;
        private System.Windows.Forms.Timer timerRefreshBackground;

        public event Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler AppointmentsDragDrop;
        public event Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler AppointmentsDragging;
        public event Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler BeforeAppointmentEdit;
        public event Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventHandler BeforeNoteEdit;
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler MoreActivityIndicatorClicked;
        public event System.Windows.Forms.MouseEventHandler MouseDown;
        public event Infragistics.Win.UIElementEventHandler MouseEnterElement;
        public event Infragistics.Win.UltraWinSchedule.WeekHeaderClickedEventHandler WeekHeaderClicked;
        public event Infragistics.Win.UltraWinSchedule.DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked;
        public event System.EventHandler MaximizeCommanded;
        public event System.EventHandler RestoreCommanded;
        public event System.EventHandler SettingsButtonClicked;

        public bool ShowSettingsButton
        {
            set
            {
                this.controlDateNavigator.ShowSettingsButton = value;
            }
        }
        public string StyleLibraryName
        {
            set
            {
                this.controlDateNavigator.StyleLibraryName = value;
                this.ultraMonthViewSingle.StyleLibraryName = value;
            }
        }

        public Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo
        {
            set
            {
                m_calendarInfo = value;

                this.ultraMonthViewSingle.CalendarInfo = value;

                m_calendarInfo.AfterSelectedDateRangeChange -= new System.EventHandler(CalendarInfo_AfterSelectedDateRangeChange);
                m_calendarInfo.AfterSelectedDateRangeChange += new System.EventHandler(CalendarInfo_AfterSelectedDateRangeChange);
                this.ultraMonthViewSingle.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewSingle_MouseLeaveElement);
            }
        }
        public Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle MonthView
        {
            get
            {
                return this.ultraMonthViewSingle;
            }

        }
        public System.DateTime FirstDisplayedDate
        {
            get
            {
                return this.ultraMonthViewSingle.FirstVisibleDay.Date;
            }
        }
        public System.DateTime LastDisplayedDate
        {
            get
            {
                return Utilities.GetLastVisibleDayInMonthView(this.ultraMonthViewSingle).Date;
            }
        }
        public System.DateTime FirstDisplayedMonth
        {
            get
            {
                System.DateTime firstDate = this.FirstDisplayedDate;
                int year = firstDate.Year;
                int month = firstDate.Month + 1;
                if (month > 12)
                {
                    year++;
                    month = 1;
                }

                return new System.DateTime(year, month, 1);
            }
        }
        public System.DateTime LastDisplayedMonth
        {
            get
            {
                System.DateTime lastDate = this.LastDisplayedDate;
                int year = lastDate.Year;
                int month = lastDate.Month - 1;
                if (month < 1)
                {
                    year--;
                    month = 12;
                }

                System.DateTime monthStart = new System.DateTime(year, month, 1);
                monthStart = monthStart.AddMonths(1);
                return monthStart.AddDays(-1.0);
            }
        }

        #region Method - FormMonthView (Constructor)

        private bool m_processEvents = true;
        private MonthViewSingleDrawFilter m_drawFilter = new MonthViewSingleDrawFilter();

        public FormMonthView()
        {
            this.InitializeComponent();

            this.controlDateNavigator.View = ControlDateNavigator.ViewType.MONTH;
            this.ultraMonthViewSingle.ResetMaximumOwnersInView();
            this.ultraMonthViewSingle.OwnerNavigationStyle =
                    Infragistics.Win.UltraWinSchedule.OwnerNavigationStyle.Scrolling;

            this.UpdateWeekHeader();

            Utilities.MainForm.DayBackground.DateBackgroundChanged +=
                    new System.EventHandler(DayBackground_DateBackgroundChanged);
        }

        #endregion //Constructor 

        #region Method - DayBackground_DateBackgroundChanged

        private void DayBackground_DateBackgroundChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.timerRefreshBackground.Stop();
                this.timerRefreshBackground.Enabled = true;
                this.timerRefreshBackground.Start();

            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion 

        #region Method - UpdateZoomEnabled

        public void UpdateZoomEnabled()
        {
            try
            {
                this.controlDateNavigator.EnableZoomIn = true;
                this.controlDateNavigator.EnableZoomOut = true;
                if (this.MdiParent is FormDesktopCalendar)
                {
                    if (ProgramSettings.DesktopMonthViewWeekCount == 1)
                    {
                        this.controlDateNavigator.EnableZoomIn = false;
                    }
                    else if (ProgramSettings.DesktopMonthViewWeekCount >= 16)
                    {
                        this.controlDateNavigator.EnableZoomOut = false;
                    }
                }
                else
                {
                    if (ProgramSettings.MonthViewWeekCount == 1)
                    {
                        this.controlDateNavigator.EnableZoomIn = false;
                    }
                    else if (ProgramSettings.MonthViewWeekCount >= 16)
                    {
                        this.controlDateNavigator.EnableZoomOut = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        #endregion

        #region Method - ScrollDayIntoView

        public void ScrollDayIntoView(System.DateTime date, bool firstVisibleWeek)
        {
            try
            {
                this.ultraMonthViewSingle.ScrollDayIntoView(date, firstVisibleWeek);
                this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(date, true);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        #endregion //ScrollDayIntoView

        #region Method - ShowWholeMonth

        public void ShowWholeMonth()
        {
            try
            {
                this.m_processEvents = false;
                this.m_calendarInfo.SelectedAppointments.Clear();

                System.DateTime currentDate = this.m_calendarInfo.ActiveDay.Date;
                System.DateTime firstDayOfMonth = new System.DateTime(currentDate.Year, currentDate.Month, 1);
                System.DateTime lastDayOfMonth = new System.DateTime(firstDayOfMonth.Year, firstDayOfMonth.Month,
                        System.DateTime.DaysInMonth(firstDayOfMonth.Year, firstDayOfMonth.Month));

                this.ultraMonthViewSingle.VisibleWeeks = 4;
                this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth, true);
                while (!Utilities.IsDateVisibleInMonthView(firstDayOfMonth, this.ultraMonthViewSingle) 
                        || !Utilities.IsDateVisibleInMonthView(lastDayOfMonth, this.ultraMonthViewSingle))
                {
                    this.ultraMonthViewSingle.VisibleWeeks += 1;
                    this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth, true);
                }

                this.ultraMonthViewSingle.ScrollChangeLarge = this.ultraMonthViewSingle.VisibleWeeks;

                this.m_processEvents = true;

                UpdateDateRangeLabel();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion

        #region Method - UpdateDateRangeLabel

        public void UpdateDateRangeLabel()
        {
            try
            {
                System.DateTime startDate = this.ultraMonthViewSingle.FirstVisibleDay.Date;
                System.DateTime endDate = Utilities.GetLastVisibleDayInMonthView(this.ultraMonthViewSingle).Date;
                this.controlDateNavigator.SetCurrentDateRange(startDate, endDate);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion

        #region Method - UpdateWeekHeader

        public void UpdateWeekHeader()
        {
            try
            {
                bool showWeekHeader = ProgramSettings.ShowWeekHeader;
                if (this.MdiParent is FormDesktopCalendar)
                {
                    showWeekHeader = ProgramSettings.DesktopShowWeekHeader;
                }

                if (ProgramSettings.ShowWeekNumbers)
                {
                    if (showWeekHeader)
                    {
                        this.ultraMonthViewSingle.WeekHeaderDisplayStyle =
                                Infragistics.Win.UltraWinSchedule.WeekHeaderDisplayStyle.DateRange;
                    }
                    else
                    {
                        this.ultraMonthViewSingle.WeekHeaderDisplayStyle =
                                Infragistics.Win.UltraWinSchedule.WeekHeaderDisplayStyle.WeekNumber;
                    }
                }
                else
                {
                    if (showWeekHeader)
                    {
                        this.ultraMonthViewSingle.WeekHeaderDisplayStyle =
                                Infragistics.Win.UltraWinSchedule.WeekHeaderDisplayStyle.Custom;
                    }
                    else
                    {
                        this.ultraMonthViewSingle.WeekHeaderDisplayStyle =
                                Infragistics.Win.UltraWinSchedule.WeekHeaderDisplayStyle.WeekNumber;
                    }

                    // Force the pre-week area to update its width if settings are changed
                    foreach (Infragistics.Win.UIElement element in this.ultraMonthViewSingle.UIElement.ChildElements)
                    {
                        if (element is Infragistics.Win.UltraWinSchedule.MonthViewSingle.PreWeekAreaUIElement)
                        {
                            element.DirtyChildElements();
                            element.Invalidate();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion //UpdateWeekHeader

        #region Event Handlers

        #region Method - CalendarInfo_AfterSelectedDateRangeChange

        private void CalendarInfo_AfterSelectedDateRangeChange(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_calendarInfo.SelectedDateRanges.Count > 0)
                {
                    System.DateTime rangeStart = this.m_calendarInfo.SelectedDateRanges[0].StartDate;
                    System.DateTime rangeEnd = this.m_calendarInfo.SelectedDateRanges[0].EndDate;

                    this.ultraMonthViewSingle.ScrollDayIntoView(rangeStart);

                    this.controlDateNavigator.SetCurrentDateRange(
                            this.ultraMonthViewSingle.FirstVisibleDay.Date, 
                            Utilities.GetLastVisibleDayInMonthView(this.ultraMonthViewSingle).Date);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion //CalendarInfo_AfterSelectedDateRangeChange

        #region Method - ultraMonthViewSingle_AfterScroll

        private void ultraMonthViewSingle_AfterScroll(object sender, Infragistics.Win.UltraWinSchedule.AfterScrollEventArgs e)
        {
            try
            {
                if (this.m_processEvents)
                {
                    this.m_processEvents = false;
                    try
                    {
                        System.DateTime startDate = this.ultraMonthViewSingle.FirstVisibleDay.Date;
                        System.DateTime endDate = Utilities.GetLastVisibleDayInMonthView(this.ultraMonthViewSingle).Date;
                        this.controlDateNavigator.SetCurrentDateRange(startDate, endDate);
                    }
                    finally
                    {
                        this.m_processEvents = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion //ultraMonthViewSingle_AfterScroll

        #region Method - controlDateNavigator_NavigateBackward

        private void controlDateNavigator_NavigateBackward(object sender, System.EventArgs e)
        {
            try
            {
                bool MonthViewWholeMonth = ProgramSettings.MonthViewWholeMonth;
                if (this.MdiParent is FormDesktopCalendar)
                {
                    MonthViewWholeMonth = ProgramSettings.DesktopMonthViewWholeMonth;
                }

                if (MonthViewWholeMonth)
                {
                    this.m_processEvents = false;

                    this.m_calendarInfo.SelectedAppointments.Clear();

                    System.DateTime startDate = this.controlDateNavigator.StartDate;
                    System.DateTime endDate = this.controlDateNavigator.EndDate;
                    System.DateTime firstDayOfMonth = new System.DateTime(this.controlDateNavigator.PrevMonth.Year, 
                            this.controlDateNavigator.PrevMonth.Month, 1);
                    System.DateTime lastDayOfMonth = new System.DateTime(this.controlDateNavigator.PrevMonth.Year, 
                            this.controlDateNavigator.PrevMonth.Month, 
                            System.DateTime.DaysInMonth(this.controlDateNavigator.PrevMonth.Year, 
                                                        this.controlDateNavigator.PrevMonth.Month));

                    this.ultraMonthViewSingle.VisibleWeeks = 4;
                    this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth, true);
                    while (!Utilities.IsDateVisibleInMonthView(firstDayOfMonth, this.ultraMonthViewSingle)
                            || !Utilities.IsDateVisibleInMonthView(lastDayOfMonth, this.ultraMonthViewSingle))
                    {
                        this.ultraMonthViewSingle.VisibleWeeks += 1;
                        this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth, true);
                    }

                    this.ultraMonthViewSingle.ScrollChangeLarge = this.ultraMonthViewSingle.VisibleWeeks;

                    this.UpdateDateRangeLabel();

                    this.m_calendarInfo.SelectedDateRanges.Clear();
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(firstDayOfMonth, true);

                    this.m_processEvents = true;
                }
                else
                {
                    int visibleWeeks = ProgramSettings.MonthViewWeekCount;
                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        visibleWeeks = ProgramSettings.DesktopMonthViewWeekCount;
                    }

                    System.DateTime firstDayOfMonth =
                            this.ultraMonthViewSingle.FirstVisibleDay.Date.AddDays((double)(-7 * visibleWeeks));
                    this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth);
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(firstDayOfMonth, true); 
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                this.m_processEvents = true;
            }
        }

        #endregion //controlDateNavigator_NavigateBackward

        #region Method - controlDateNavigator_NavigateForward

        private void controlDateNavigator_NavigateForward(object sender, System.EventArgs e)
        {
            try
            {
                bool MonthViewWholeMonth = ProgramSettings.MonthViewWholeMonth;
                if (this.MdiParent is FormDesktopCalendar)
                {
                    MonthViewWholeMonth = ProgramSettings.DesktopMonthViewWholeMonth;
                }

                if (MonthViewWholeMonth)
                {
                    this.m_processEvents = false;
                    
                    this.m_calendarInfo.SelectedAppointments.Clear();

                    System.DateTime startDate = this.controlDateNavigator.StartDate;
                    System.DateTime firstDayOfMonth = new System.DateTime(this.controlDateNavigator.NextMonth.Year, 
                            this.controlDateNavigator.NextMonth.Month, 1);
                    System.DateTime lastDayOfMonth = new System.DateTime(this.controlDateNavigator.NextMonth.Year, 
                            this.controlDateNavigator.NextMonth.Month, 
                            System.DateTime.DaysInMonth(this.controlDateNavigator.NextMonth.Year,
                                                        this.controlDateNavigator.NextMonth.Month) );

                    this.ultraMonthViewSingle.VisibleWeeks = 4;
                    this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth, true);
                    while (!Utilities.IsDateVisibleInMonthView(firstDayOfMonth, this.ultraMonthViewSingle)
                            || !Utilities.IsDateVisibleInMonthView(lastDayOfMonth, this.ultraMonthViewSingle))
                    {
                        this.ultraMonthViewSingle.VisibleWeeks += 1;
                        this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth, true);
                    }

                    this.ultraMonthViewSingle.ScrollChangeLarge = this.ultraMonthViewSingle.VisibleWeeks;

                    this.UpdateDateRangeLabel();
                    this.m_calendarInfo.SelectedDateRanges.Clear();
                    this.m_calendarInfo.ActiveDay = this.m_calendarInfo.GetDay(firstDayOfMonth, true);

                    this.m_processEvents = true;
                }
                else
                {
                    int visibleWeeks = ProgramSettings.MonthViewWeekCount;
                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        visibleWeeks = ProgramSettings.DesktopMonthViewWeekCount;
                    }

                    System.DateTime firstDayOfMonth =
                            this.ultraMonthViewSingle.FirstVisibleDay.Date.AddDays((double)(7 * visibleWeeks));
                    this.ultraMonthViewSingle.ScrollDayIntoView(firstDayOfMonth);
                    this.m_calendarInfo.ActiveDay = this.ultraMonthViewSingle.FirstVisibleDay;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                this.m_processEvents = true;
            }
        }

        #endregion //controlDateNavigator_NavigateForward

        #region ultraMonthViewSingle_AppointmentsDragDrop
        private void ultraMonthViewSingle_AppointmentsDragDrop(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDragDropEventArgs e)
        {
            try
            {
                if (AppointmentsDragDrop != null)
                {
                    AppointmentsDragDrop(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraMonthViewSingle_AppointmentsDragging
        private void ultraMonthViewSingle_AppointmentsDragging(object sender, Infragistics.Win.UltraWinSchedule.AppointmentsDraggingEventArgs e)
        {
            try
            {
                if (AppointmentsDragging != null)
                {
                    AppointmentsDragging(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraMonthViewSingle_BeforeAppointmentEdit
        private void ultraMonthViewSingle_BeforeAppointmentEdit(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventArgs e)
        {
            try
            {
                if (BeforeAppointmentEdit != null)
                {
                    BeforeAppointmentEdit(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion
        #region ultraMonthViewSingle_KeyDown
        private void ultraMonthViewSingle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Left && e.Control)
                {
                    e.Handled = true;
                    controlDateNavigator_NavigateBackward(this, null);
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Right && e.Control)
                {
                    e.Handled = true;
                    controlDateNavigator_NavigateForward(this, null);
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    e.Handled = true;
                }

                if (KeyDown != null && !e.Handled)
                {
                    KeyDown(sender, e);
                }

            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraMonthViewSingle_MoreActivityIndicatorClicked
        private void ultraMonthViewSingle_MoreActivityIndicatorClicked(object sender, Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventArgs e)
        {
            try
            {
                if (MoreActivityIndicatorClicked != null)
                {
                    MoreActivityIndicatorClicked(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion
        #region ultraMonthViewSingle_MouseDown
        private void ultraMonthViewSingle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (MouseDown != null)
                {
                    Infragistics.Win.UIElement element =
                            ultraMonthViewSingle.UIElement.ElementFromPoint(e.Location);

                    if( !( element is Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement ) 
                        && !( element is Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement )
                        && !( element is Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement ) )
                    {
                        MouseDown(sender, e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraMonthViewSingle_MouseEnterElement
        private void ultraMonthViewSingle_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                if (((this.MdiParent is FormMain && Utilities.MainForm.IsMonthViewActive )
                    || (this.MdiParent is FormDesktopCalendar && Utilities.MainForm.DesktopCalendar.IsMonthViewActive) )
                    )
                {
                    //*** To stop any now visible tool tips ***
                    if (this.timerTooltip.Enabled == true)
                    {
                        this.timerTooltip.Stop();
                    }

                    // Check if the element has a valid appointment bound to it.
                    if (e.Element.GetContext(typeof(Infragistics.Win.UltraWinSchedule.Appointment), true) != null)
                    {
                        // Since it's a valid appointment we want it to show the tool tip
                        this.timerTooltip.Interval = 1000;
                        this.timerTooltip.Start();
                    }
                    else
                    {
                        this.timerTooltip.Interval = 50;
                    }

                    this.timerTooltip.Enabled = true;
                    this.timerTooltip.Start();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraMonthViewSingle_MouseLeaveElement
        private void ultraMonthViewSingle_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {

                if (((this.MdiParent is FormMain && Utilities.MainForm.IsMonthViewActive)
                        || (this.MdiParent is FormDesktopCalendar 
                        && Utilities.MainForm.DesktopCalendar.IsMonthViewActive))
                    )
                {
                    //*** To stop any now visible tool tips ***
                    if (this.timerTooltip.Enabled == true)
                    {
                        this.timerTooltip.Stop();
                    }

                    this.timerTooltip.Enabled = true;
                    this.timerTooltip.Interval = 50;
                    this.timerTooltip.Start();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region timerTooltip_Tick
        private void timerTooltip_Tick(object sender, System.EventArgs e)
        {
            try
            {
                this.timerTooltip.Stop();
                this.timerTooltip.Enabled = false;

                if (MouseEnterElement != null)
                {
                    MouseEnterElement(sender, null);
                }

            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraMonthViewSingle_WeekHeaderClicked
        private void ultraMonthViewSingle_WeekHeaderClicked(object sender, Infragistics.Win.UltraWinSchedule.WeekHeaderClickedEventArgs e)
        {
            try
            {
                if (WeekHeaderClicked != null)
                {
                    WeekHeaderClicked(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion
        #region ultraMonthViewSingle_DayOfWeekHeaderClicked
        private void ultraMonthViewSingle_DayOfWeekHeaderClicked(object sender, Infragistics.Win.UltraWinSchedule.DayOfWeekHeaderClickedEventArgs e)
        {
            try
            {
                if (DayOfWeekHeaderClicked != null)
                {
                    DayOfWeekHeaderClicked(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region Maximize/Restore Toggle Functions

        #region Method - controlDateNavigator_MaximizeCommanded

        private void controlDateNavigator_MaximizeCommanded(object sender, System.EventArgs e)
        {
            try
            {
                if (MaximizeCommanded != null)
                {
                    MaximizeCommanded(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //controlDateNavigator_MaximizeCommanded

        #region Method - controlDateNavigator_RestoreCommanded

        private void controlDateNavigator_RestoreCommanded(object sender, System.EventArgs e)
        {
            try
            {
                if (RestoreCommanded != null)
                {
                    RestoreCommanded(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //controlDateNavigator_RestoreCommanded

        #endregion

        #region Method - controlDateNavigator_SettingsButtonClicked

       private void controlDateNavigator_SettingsButtonClicked(object sender, System.EventArgs e)
        {
            try
            {
                if (this.SettingsButtonClicked != null)
                {
                    this.SettingsButtonClicked(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region ultraMonthViewSingle_BeforeNoteEdit
        private void ultraMonthViewSingle_BeforeNoteEdit(object sender, Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventArgs e)
        {
            try
            {
                if (BeforeNoteEdit != null)
                {
                    BeforeNoteEdit(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion 

        #region Method - ultraMonthViewSingle_AppointmentResizing

        private void ultraMonthViewSingle_AppointmentResizing(object sender, Infragistics.Win.UltraWinSchedule.AppointmentResizingEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is Data.SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation == null)
                    {
                        UndoEditEvent op = new UndoEditEvent(e.Appointment);
                        op.Operation = SR.GetString("RESCHEDULE_EVENT");
                        Utilities.UndoStack.BeginEdit(op);
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //ultraMonthViewSingle_AppointmentResizing
        
        #region Method - ultraMonthViewSingle_AppointmentResized

        private void ultraMonthViewSingle_AppointmentResized(object sender, Infragistics.Win.UltraWinSchedule.AppointmentResizedEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is Data.SerializableEventData)
                {
                    if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                    {
                        UndoEditEvent op = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;

                        Data.EventData eventData = Utilities.GetEventData(e.Appointment);
                        op.EventId = eventData.UID;

                        if (e.Appointment.AllDayEvent)
                        {
                            e.Appointment.EndDateTime =
                                    e.Appointment.EndDateTime.AddSeconds(-1.0);
                        }
                        Utilities.UndoStack.EndEdit();
                    }
                }
                else
                {
                    Utilities.UndoStack.ClearStack();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //ultraMonthViewSingle_AppointmentResized
        
        #region Method - ultraMonthViewSingle_AfterAppointmentEdit

        private void ultraMonthViewSingle_AfterAppointmentEdit(object sender, Infragistics.Win.UltraWinSchedule.AfterAppointmentEditEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is Data.SerializableEventData)
                {
                    if (e.Appointment.Subject != (string)e.OldValue)
                    {
                        if (Utilities.UndoStack.CurrentOperation is UndoEditEvent)
                        {
                            UndoEditEvent op = (UndoEditEvent)Utilities.UndoStack.CurrentOperation;
                            op.Operation = SR.GetString("RENAME_EVENT");

                            Data.EventData eventData = Utilities.GetEventData(e.Appointment);
                            op.EventId = eventData.UID;

                            Utilities.UndoStack.EndEdit();
                        }
                    }
                    else
                    {
                        Utilities.UndoStack.CancelEdit();
                    }
                }
                else if (e.Appointment.Tag is Data.SerializableNoteData)
                {
                    if (e.Appointment.Subject != (string)e.OldValue)
                    {
                        e.Appointment.Description = e.Appointment.Subject;
                        Utilities.GetNoteData(e.Appointment).Details = e.Appointment.Subject;
                    }
                }
                else if (e.Appointment.Tag is Data.SerializableTaskData)
                {
                    if (e.Appointment.Subject != (string)e.OldValue)
                    {
                        e.Appointment.Description = e.Appointment.Subject;
                        Utilities.GetTaskData(e.Appointment).Details = e.Appointment.Subject;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //ultraMonthViewSingle_AfterAppointmentEdit

        #region FormMonthView_Load

        private void FormMonthView_Load(object sender, System.EventArgs e)
        {
            this.ultraMonthViewSingle.CalendarLook.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.MicrosoftOutlook2007;
            this.ultraMonthViewSingle.DrawFilter = this.m_drawFilter;

            if (this.MdiParent is FormDesktopCalendar)
            {
                this.ultraMonthViewSingle.CreationFilter = new MonthViewSingleCreationFilter(true, null);
            }
            else
            {
                this.ultraMonthViewSingle.CreationFilter = new MonthViewSingleCreationFilter(false, null);
            }
        }

        #endregion //FormMonthView_Load

        #region Method - FormMonthView_Resize

        private void FormMonthView_Resize(object sender, System.EventArgs e)
        {
            try
            {
                if (this.controlDateNavigator.Height != this.controlDateNavigator.PreferredHeight)
                {
                    this.controlDateNavigator.Height = this.controlDateNavigator.PreferredHeight;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion //FormMonthView_Resize

        #region Method - controlDateNavigator_ZoomInClick

        private void controlDateNavigator_ZoomInClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.controlDateNavigator.EnableZoomIn)
                {
                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        FormDesktopCalendar desktop = (FormDesktopCalendar)this.MdiParent;
                        switch (ProgramSettings.DesktopMonthViewWeekCount)
                        {
                            case 2:
                                desktop.CheckMenuItem("1 Week");
                                break;
                            case 3:
                                desktop.CheckMenuItem("2 Weeks");
                                break;
                            case 4:
                                desktop.CheckMenuItem("3 Weeks");
                                break;
                            case 5:
                                desktop.CheckMenuItem("4 Weeks");
                                break;
                            case 6:
                                desktop.CheckMenuItem("5 Weeks");
                                break;
                            case 7:
                                desktop.CheckMenuItem("6 Weeks");
                                break;
                            case 8:
                                desktop.CheckMenuItem("7 Weeks");
                                break;
                            case 9:
                                desktop.CheckMenuItem("8 Weeks");
                                break;
                            case 10:
                                desktop.CheckMenuItem("9 Weeks");
                                break;
                            case 11:
                                desktop.CheckMenuItem("10 Weeks");
                                break;
                            case 12:
                                desktop.CheckMenuItem("11 Weeks");
                                break;
                            case 13:
                                desktop.CheckMenuItem("12 Weeks");
                                break;
                            case 14:
                                desktop.CheckMenuItem("13 Weeks");
                                break;
                            case 15:
                                desktop.CheckMenuItem("14 Weeks");
                                break;
                            case 16:
                                desktop.CheckMenuItem("15 Weeks");
                                break;
                        }
                    }
                    else
                    {
                        switch (ProgramSettings.MonthViewWeekCount)
                        {
                            case 2:
                                Utilities.MainForm.CheckMenuItem("1 Week");
                                break;
                            case 3:
                                Utilities.MainForm.CheckMenuItem("2 Weeks");
                                break;
                            case 4:
                                Utilities.MainForm.CheckMenuItem("3 Weeks");
                                break;
                            case 5:
                                Utilities.MainForm.CheckMenuItem("4 Weeks");
                                break;
                            case 6:
                                Utilities.MainForm.CheckMenuItem("5 Weeks");
                                break;
                            case 7:
                                Utilities.MainForm.CheckMenuItem("6 Weeks");
                                break;
                            case 8:
                                Utilities.MainForm.CheckMenuItem("7 Weeks");
                                break;
                            case 9:
                                Utilities.MainForm.CheckMenuItem("8 Weeks");
                                break;
                            case 10:
                                Utilities.MainForm.CheckMenuItem("9 Weeks");
                                break;
                            case 11:
                                Utilities.MainForm.CheckMenuItem("10 Weeks");
                                break;
                            case 12:
                                Utilities.MainForm.CheckMenuItem("11 Weeks");
                                break;
                            case 13:
                                Utilities.MainForm.CheckMenuItem("12 Weeks");
                                break;
                            case 14:
                                Utilities.MainForm.CheckMenuItem("13 Weeks");
                                break;
                            case 15:
                                Utilities.MainForm.CheckMenuItem("14 Weeks");
                                break;
                            case 16:
                                Utilities.MainForm.CheckMenuItem("15 Weeks");
                                break;
                        }
                    }

                    this.UpdateZoomEnabled();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Method - controlDateNavigator_ZoomOutClick

        private void controlDateNavigator_ZoomOutClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.controlDateNavigator.EnableZoomOut)
                {
                    if (this.MdiParent is FormDesktopCalendar)
                    {
                        FormDesktopCalendar desktop = (FormDesktopCalendar)this.MdiParent;
                        switch (ProgramSettings.DesktopMonthViewWeekCount)
                        {
                            case 1:
                                desktop.CheckMenuItem("2 Weeks");
                                break;
                            case 2:
                                desktop.CheckMenuItem("3 Weeks");
                                break;
                            case 3:
                                desktop.CheckMenuItem("4 Weeks");
                                break;
                            case 4:
                                desktop.CheckMenuItem("5 Weeks");
                                break;
                            case 5:
                                desktop.CheckMenuItem("6 Weeks");
                                break;
                            case 6:
                                desktop.CheckMenuItem("7 Weeks");
                                break;
                            case 7:
                                desktop.CheckMenuItem("8 Weeks");
                                break;
                            case 8:
                                desktop.CheckMenuItem("9 Weeks");
                                break;
                            case 9:
                                desktop.CheckMenuItem("10 Weeks");
                                break;
                            case 10:
                                desktop.CheckMenuItem("11 Weeks");
                                break;
                            case 11:
                                desktop.CheckMenuItem("12 Weeks");
                                break;
                            case 12:
                                desktop.CheckMenuItem("13 Weeks");
                                break;
                            case 13:
                                desktop.CheckMenuItem("14 Weeks");
                                break;
                            case 14:
                                desktop.CheckMenuItem("15 Weeks");
                                break;
                            case 15:
                                desktop.CheckMenuItem("16 Weeks");
                                break;
                        }
                    }
                    else
                    {
                        switch (ProgramSettings.MonthViewWeekCount)
                        {
                            case 1:
                                Utilities.MainForm.CheckMenuItem("2 Weeks");
                                break;
                            case 2:
                                Utilities.MainForm.CheckMenuItem("3 Weeks");
                                break;
                            case 3:
                                Utilities.MainForm.CheckMenuItem("4 Weeks");
                                break;
                            case 4:
                                Utilities.MainForm.CheckMenuItem("5 Weeks");
                                break;
                            case 5:
                                Utilities.MainForm.CheckMenuItem("6 Weeks");
                                break;
                            case 6:
                                Utilities.MainForm.CheckMenuItem("7 Weeks");
                                break;
                            case 7:
                                Utilities.MainForm.CheckMenuItem("8 Weeks");
                                break;
                            case 8:
                                Utilities.MainForm.CheckMenuItem("9 Weeks");
                                break;
                            case 9:
                                Utilities.MainForm.CheckMenuItem("10 Weeks");
                                break;
                            case 10:
                                Utilities.MainForm.CheckMenuItem("11 Weeks");
                                break;
                            case 11:
                                Utilities.MainForm.CheckMenuItem("12 Weeks");
                                break;
                            case 12:
                                Utilities.MainForm.CheckMenuItem("13 Weeks");
                                break;
                            case 13:
                                Utilities.MainForm.CheckMenuItem("14 Weeks");
                                break;
                            case 14:
                                Utilities.MainForm.CheckMenuItem("15 Weeks");
                                break;
                            case 15:
                                Utilities.MainForm.CheckMenuItem("16 Weeks");
                                break;
                        }
                    }

                    this.UpdateZoomEnabled();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Method - ultraMonthViewSingle_DragEnter

        private void ultraMonthViewSingle_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                this.m_fileDragDropActive = false;
                if (e.Data.GetDataPresent(typeof(Infragistics.Win.UltraWinGrid.SelectedRowsCollection)))
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.Move;
                }
                else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false) == true)
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.All;
                    this.m_fileDragDropActive = true;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Method - ultraMonthViewSingle_DragDrop

        private void ultraMonthViewSingle_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent( typeof( Infragistics.Win.UltraWinGrid.SelectedRowsCollection ) ) )
                {
                    System.Drawing.Point dropPoint = this.ultraMonthViewSingle.PointToClient( 
                            new System.Drawing.Point( e.X, e.Y ) );
                    Infragistics.Win.UltraWinSchedule.Day dropDay = this.ultraMonthViewSingle.GetDayFromPoint( dropPoint );

                    if (dropDay != null)
                    {
                        Infragistics.Win.UltraWinGrid.SelectedRowsCollection rows = 
                                e.Data.GetData( typeof( Infragistics.Win.UltraWinGrid.SelectedRowsCollection ) ) as 
                                Infragistics.Win.UltraWinGrid.SelectedRowsCollection;
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in rows)
                        {
                            Infragistics.Win.UltraWinSchedule.Appointment dragAppointment = 
                                    row.GetCellValue( "Object" ) as Infragistics.Win.UltraWinSchedule.Appointment;

                            if (dragAppointment != null)
                            {
                                if (dragAppointment.Tag is Data.SerializableEventData)
                                {
                                    UndoEditEvent op = new UndoEditEvent(dragAppointment);
                                    op.Operation = SR.GetString("RESCHEDULE_EVENT");
                                    Utilities.UndoStack.BeginEdit(op);
                                }
                                else if (dragAppointment.Tag is Data.SerializableTaskData)
                                {
                                    UndoEditTask op = new UndoEditTask(dragAppointment);
                                    op.Operation = SR.GetString("RESCHEDULE_TASK");
                                    Utilities.UndoStack.BeginEdit(op);
                                }
                                else if (dragAppointment.Tag is Data.SerializableNoteData)
                                {
                                    UndoEditNote op = new UndoEditNote(dragAppointment);
                                    op.Operation = SR.GetString("PIN_NOTE_TO_DATE");
                                    Utilities.UndoStack.BeginEdit(op);
                                }

                                System.TimeSpan timeSpan = dragAppointment.EndDateTime - dragAppointment.StartDateTime;
                                dragAppointment.StartDateTime = dropDay.Date;
                                dragAppointment.EndDateTime = dragAppointment.StartDateTime + timeSpan;

                                Utilities.MainForm.UpdateAppointmentAppearance( dragAppointment );

                                Utilities.UndoStack.EndEdit();
                            }
                        }
                    }
                }
                else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false) == true)
                {
                    Infragistics.Win.UltraWinSchedule.Appointment appointment = null;
                    if (appointment == null)
                    {
                        Utilities.MainForm.DragDropFiles(e);
                    }
                    else
                    {
                        string[] fileList = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                        Utilities.DropFilesOntoAppointment(appointment, fileList);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                this.m_fileDragDropActive = false;
            }
        }

        #endregion

        #region Method - ultraMonthViewSingle_MouseWheelMoved
        private void ultraMonthViewSingle_MouseWheelMoved(object sender, System.Windows.Forms.MouseEventArgs e)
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
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region Method - GetAppointmentAtMousePosition

        private Infragistics.Win.UltraWinSchedule.Appointment GetAppointmentAtMousePosition()
        {
            System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)this.ultraMonthViewSingle;
            System.Drawing.Point mouseScreen = System.Windows.Forms.Cursor.Position;
            System.Drawing.Point mouseClient = ctrl.PointToClient(mouseScreen);
            return this.ultraMonthViewSingle.GetAppointmentFromPoint(mouseClient);
        }

        #endregion 

        #region Method - ultraMonthViewSingle_DragOver

        private void ultraMonthViewSingle_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        #endregion

        #region Method - timerRefreshBackground_Tick

        private void timerRefreshBackground_Tick(object sender, System.EventArgs e)
        {
            try
            {
                this.timerRefreshBackground.Enabled = false;
                this.timerRefreshBackground.Stop();

                this.ultraMonthViewSingle.Refresh();
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #endregion //Event Handlers

        #region Method - Dispose

        protected override void Dispose(bool disposing)
        {
            if (m_calendarInfo != null)
            {
                m_calendarInfo.AfterSelectedDateRangeChange -= 
                        new System.EventHandler(CalendarInfo_AfterSelectedDateRangeChange);
            }
            if (Utilities.MainForm != null)
            {
                Utilities.MainForm.DayBackground.DateBackgroundChanged -= 
                        new System.EventHandler(DayBackground_DateBackgroundChanged);
            }

            try
            {
                ultraMonthViewSingle.WeekHeaderClicked -= 
                        new Infragistics.Win.UltraWinSchedule.WeekHeaderClickedEventHandler(ultraMonthViewSingle_WeekHeaderClicked);
                ultraMonthViewSingle.AppointmentsDragging -= 
                        new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(ultraMonthViewSingle_AppointmentsDragging);
                ultraMonthViewSingle.AppointmentResized -= 
                        new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(ultraMonthViewSingle_AppointmentResized);
                ultraMonthViewSingle.DayOfWeekHeaderClicked -= 
                        new Infragistics.Win.UltraWinSchedule.DayOfWeekHeaderClickedEventHandler(ultraMonthViewSingle_DayOfWeekHeaderClicked);

                ultraMonthViewSingle.MouseDown -= 
                        new System.Windows.Forms.MouseEventHandler(ultraMonthViewSingle_MouseDown);
                ultraMonthViewSingle.AppointmentResizing -= 
                        new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(ultraMonthViewSingle_AppointmentResizing);
                ultraMonthViewSingle.AfterAppointmentEdit -= 
                        new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditEventHandler(ultraMonthViewSingle_AfterAppointmentEdit);
                ultraMonthViewSingle.AfterScroll -= 
                        new Infragistics.Win.UltraWinSchedule.AfterScrollEventHandler(ultraMonthViewSingle_AfterScroll);
                ultraMonthViewSingle.BeforeNoteEdit -= 
                        new Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventHandler(ultraMonthViewSingle_BeforeNoteEdit);
                ultraMonthViewSingle.BeforeAppointmentEdit -= 
                        new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(ultraMonthViewSingle_BeforeAppointmentEdit);
                ultraMonthViewSingle.MoreActivityIndicatorClicked -= 
                        new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(ultraMonthViewSingle_MoreActivityIndicatorClicked);

                ultraMonthViewSingle.MouseEnterElement -= 
                        new Infragistics.Win.UIElementEventHandler(ultraMonthViewSingle_MouseEnterElement);

                ultraMonthViewSingle.KeyDown -= 
                        new System.Windows.Forms.KeyEventHandler(ultraMonthViewSingle_KeyDown);

                ultraMonthViewSingle.DragOver -=
                        new System.Windows.Forms.DragEventHandler(ultraMonthViewSingle_DragOver);

                ultraMonthViewSingle.AppointmentsDragDrop -= 
                        new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(ultraMonthViewSingle_AppointmentsDragDrop);

                controlDateNavigator.ZoomInClick -= 
                        new System.EventHandler(this.controlDateNavigator_ZoomInClick);
                controlDateNavigator.SettingsButtonClicked -= 
                        new System.EventHandler(this.controlDateNavigator_SettingsButtonClicked);
                controlDateNavigator.NavigateForward -= 
                        new System.EventHandler(this.controlDateNavigator_NavigateForward);
                controlDateNavigator.NavigateBackward -= 
                        new System.EventHandler(this.controlDateNavigator_NavigateBackward);
                controlDateNavigator.ZoomOutClick -= 
                        new System.EventHandler(this.controlDateNavigator_ZoomOutClick);

                ultraMonthViewSingle.MouseWheelMoved -=
                        new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle_MouseWheelMoved);
            }
            catch
            {
            }

            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

		#endregion

        #region Method - InitializeComponent

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Appearance();
            System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(typeof(FormMonthView));
            this.timerTooltip = new System.Windows.Forms.Timer(this.components);
            this.ultraMonthViewSingle = new ControlMonthView();
            this.controlDateNavigator = new ControlDateNavigator();
            this.timerRefreshBackground = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle)).BeginInit();
            this.SuspendLayout();
            // 
            // timerTooltip
            // 
            this.timerTooltip.Interval = 1000;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
            // 
            // ultraMonthViewSingle
            // 
            this.ultraMonthViewSingle.AllowDrop = true;
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Tiled;
            this.ultraMonthViewSingle.Appearance = appearance1;
            this.ultraMonthViewSingle.BorderStyle =
                    Infragistics.Win.UIElementBorderStyle.None;
            this.ultraMonthViewSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraMonthViewSingle.Location = new System.Drawing.Point(0, 34);
            this.ultraMonthViewSingle.MaximumOwnersInView = 1000;
            this.ultraMonthViewSingle.Name = "ultraMonthViewSingle";
            this.ultraMonthViewSingle.OwnerNavigationStyle =
                    Infragistics.Win.UltraWinSchedule.OwnerNavigationStyle.Fit;
            this.ultraMonthViewSingle.ShowClickToAddIndicator =
                    Infragistics.Win.DefaultableBoolean.True;
            this.ultraMonthViewSingle.Size = new System.Drawing.Size(893, 586);
            this.ultraMonthViewSingle.TabIndex = 1;
            this.ultraMonthViewSingle.TimeDisplayStyle =
                    Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.StartAtTopOfCell;
            this.ultraMonthViewSingle.TipStyleActivity =
                    Infragistics.Win.UltraWinSchedule.TipStyleActivity.None;
            this.ultraMonthViewSingle.WeekendDisplayStyle =
                    Infragistics.Win.UltraWinSchedule.WeekendDisplayStyleEnum.Colored;
            this.ultraMonthViewSingle.WeekHeaderDisplayStyle =
                    Infragistics.Win.UltraWinSchedule.WeekHeaderDisplayStyle.DateRange;
            this.ultraMonthViewSingle.MouseWheelMoved +=
                    new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle_MouseWheelMoved);
            this.ultraMonthViewSingle.DayOfWeekHeaderClicked += 
                    new Infragistics.Win.UltraWinSchedule.DayOfWeekHeaderClickedEventHandler(this.ultraMonthViewSingle_DayOfWeekHeaderClicked);
            this.ultraMonthViewSingle.WeekHeaderClicked += 
                    new Infragistics.Win.UltraWinSchedule.WeekHeaderClickedEventHandler(this.ultraMonthViewSingle_WeekHeaderClicked);
            this.ultraMonthViewSingle.AfterScroll += 
                    new Infragistics.Win.UltraWinSchedule.AfterScrollEventHandler(this.ultraMonthViewSingle_AfterScroll);
            this.ultraMonthViewSingle.BeforeAppointmentEdit += 
                    new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.ultraMonthViewSingle_BeforeAppointmentEdit);
            this.ultraMonthViewSingle.AfterAppointmentEdit += 
                    new Infragistics.Win.UltraWinSchedule.AfterAppointmentEditEventHandler(this.ultraMonthViewSingle_AfterAppointmentEdit);
            this.ultraMonthViewSingle.BeforeNoteEdit += 
                    new Infragistics.Win.UltraWinSchedule.BeforeNoteEditEventHandler(this.ultraMonthViewSingle_BeforeNoteEdit);
            this.ultraMonthViewSingle.MoreActivityIndicatorClicked += 
                    new Infragistics.Win.UltraWinSchedule.MoreActivityIndicatorClickedEventHandler(this.ultraMonthViewSingle_MoreActivityIndicatorClicked);
            this.ultraMonthViewSingle.AppointmentsDragging += 
                    new Infragistics.Win.UltraWinSchedule.AppointmentsDraggingHandler(this.ultraMonthViewSingle_AppointmentsDragging);
            this.ultraMonthViewSingle.AppointmentResizing += 
                    new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraMonthViewSingle_AppointmentResizing);
            this.ultraMonthViewSingle.AppointmentsDragDrop += 
                    new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraMonthViewSingle_AppointmentsDragDrop);
            this.ultraMonthViewSingle.AppointmentResized += 
                    new Infragistics.Win.UltraWinSchedule.AppointmentResizedHandler(this.ultraMonthViewSingle_AppointmentResized);
            this.ultraMonthViewSingle.MouseEnterElement += 
                    new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewSingle_MouseEnterElement);
            this.ultraMonthViewSingle.DragDrop += 
                    new System.Windows.Forms.DragEventHandler(this.ultraMonthViewSingle_DragDrop);
            this.ultraMonthViewSingle.DragEnter += 
                    new System.Windows.Forms.DragEventHandler(this.ultraMonthViewSingle_DragEnter);
            this.ultraMonthViewSingle.DragOver += 
                    new System.Windows.Forms.DragEventHandler(this.ultraMonthViewSingle_DragOver);
            this.ultraMonthViewSingle.KeyDown += 
                    new System.Windows.Forms.KeyEventHandler(this.ultraMonthViewSingle_KeyDown);
            this.ultraMonthViewSingle.MouseDown += 
                    new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle_MouseDown);
            // 
            // controlDateNavigator
            // 
            this.controlDateNavigator.BackColor =
                    System.Drawing.Color.Transparent;
            this.controlDateNavigator.Dock =
                    System.Windows.Forms.DockStyle.Top;
            this.controlDateNavigator.EnableZoomIn = true;
            this.controlDateNavigator.EnableZoomOut = true;
            this.controlDateNavigator.Location = new System.Drawing.Point(0, 0);
            this.controlDateNavigator.Name = "controlDateNavigator";
            this.controlDateNavigator.Size = new System.Drawing.Size(893, 34);
            this.controlDateNavigator.TabIndex = 3;
            this.controlDateNavigator.View = ControlDateNavigator.ViewType.MONTH;
            this.controlDateNavigator.NavigateBackward += 
                    new System.EventHandler(this.controlDateNavigator_NavigateBackward);
            this.controlDateNavigator.NavigateForward += 
                    new System.EventHandler(this.controlDateNavigator_NavigateForward);
            this.controlDateNavigator.SettingsButtonClicked += 
                    new System.EventHandler(this.controlDateNavigator_SettingsButtonClicked);
            this.controlDateNavigator.ZoomOutClick += 
                    new System.EventHandler(this.controlDateNavigator_ZoomOutClick);
            this.controlDateNavigator.ZoomInClick += 
                    new System.EventHandler(this.controlDateNavigator_ZoomInClick);
            // 
            // timerRefreshBackground
            // 
            this.timerRefreshBackground.Tick += 
                    new System.EventHandler(this.timerRefreshBackground_Tick);
            // 
            // FormMonthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(( (int)( ( (byte)( 83 ) ) ) ),
                    ( (int)( ( (byte)( 83 ) ) ) ), ( (int)( ( (byte)( 83 ) ) ) ));
            this.ClientSize = new System.Drawing.Size(893, 620);
            this.Controls.Add(this.ultraMonthViewSingle);
            this.Controls.Add(this.controlDateNavigator);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMonthView";
            this.ShowInTaskbar = false;
            this.Text = "Month";
            this.Load += new System.EventHandler(this.FormMonthView_Load);
            this.Resize += new System.EventHandler(this.FormMonthView_Resize);
            ( (System.ComponentModel.ISupportInitialize)( this.ultraMonthViewSingle ) ).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
