using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using System.Security.Cryptography;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTree;

using Pribedex.Applications.Selmezo.Data;

using HtmlAgilityPack;

using System.Runtime.CompilerServices;
using Google.Apis.Util;
using NodaTime;



namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {


        /// <summary>
        /// Builds the month-view settings popup, registers every tool with the toolbars manager and
        /// then sets the check states from ProgramSettings. Each key may be added only once, so
        /// this is meant to run a single time per form.
        /// </summary>
        private PopupMenuTool InitializeMonthViewSettingsMenu()
        {
            PopupMenuTool monthViewSettingsMenu = new PopupMenuTool(KEY_VIEWMONTHVIEWSETTINGS);
            // Any failure while building leaves a partly filled menu, and the catch below swallows
            // the exception; the popup is still returned.
            try
            {
                monthViewSettingsMenu.SharedProps.Category = "View";
                monthViewSettingsMenu.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.month_view_settings;
                ultraToolbarsManager.Tools.Add(monthViewSettingsMenu);

                // The option set makes the whole-month choice and the sixteen week-count buttons
                // mutually exclusive; the false argument lets the set have no checked member.
                ultraToolbarsManager.OptionSets.Add(false, KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS);

                StateButtonTool toolViewMonthViewSettingsVisibleWeeksWholeMonth = new StateButtonTool(KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKSWHOLEMONTH);
                toolViewMonthViewSettingsVisibleWeeksWholeMonth.SharedProps.Category = "View";
                toolViewMonthViewSettingsVisibleWeeksWholeMonth.Checked = true;
                toolViewMonthViewSettingsVisibleWeeksWholeMonth.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewMonthViewSettingsVisibleWeeksWholeMonth.OptionSet = ultraToolbarsManager.OptionSets[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS];
                ultraToolbarsManager.Tools.Add(toolViewMonthViewSettingsVisibleWeeksWholeMonth);
                monthViewSettingsMenu.Tools.AddTool(toolViewMonthViewSettingsVisibleWeeksWholeMonth.Key);

                // This popup shares its key string with the option set above; the two live in
                // separate collections, so the same name does not collide.
                m_toolViewMonthViewSettingsVisibleWeeks = new PopupMenuTool(KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS);
                ultraToolbarsManager.Tools.Add(m_toolViewMonthViewSettingsVisibleWeeks);
                monthViewSettingsMenu.Tools.AddTool(m_toolViewMonthViewSettingsVisibleWeeks.Key);

                // Builds one button per week count from 1 to 16. The key doubles as the caption,
                // singular only for 1, e.g. "1 Week", "2 Weeks", "16 Weeks".
                for (int i = 1; i <= 16; i++)
                {
                    string pluralOption = " Weeks";
                    if (i == 1) pluralOption = " Week";

                    StateButtonTool toolViewMonthViewSettingsVisibleWeeks = new StateButtonTool(i.ToString() + pluralOption);
                    toolViewMonthViewSettingsVisibleWeeks.SharedProps.Category = "View";
                    toolViewMonthViewSettingsVisibleWeeks.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                    toolViewMonthViewSettingsVisibleWeeks.OptionSet = ultraToolbarsManager.OptionSets[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS];
                    ultraToolbarsManager.Tools.Add(toolViewMonthViewSettingsVisibleWeeks);
                    m_toolViewMonthViewSettingsVisibleWeeks.Tools.AddTool(toolViewMonthViewSettingsVisibleWeeks.Key);
                }

                // Month View Settings

                StateButtonTool toolViewMonthViewSettingsCompressWeekends = new StateButtonTool(KEY_VIEWMONTHVIEWSETTINGSCOMPRESSWEEKENDS);
                toolViewMonthViewSettingsCompressWeekends.SharedProps.Category = "View";
                toolViewMonthViewSettingsCompressWeekends.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                ultraToolbarsManager.Tools.Add(toolViewMonthViewSettingsCompressWeekends);
                monthViewSettingsMenu.Tools.AddTool(toolViewMonthViewSettingsCompressWeekends.Key).InstanceProps.IsFirstInGroup = true;

                StateButtonTool toolViewMonthViewSettingsShowFullDates = new StateButtonTool(KEY_VIEWMONTHVIEWSETTINGSSHOWFULLDATES);
                toolViewMonthViewSettingsShowFullDates.SharedProps.Category = "View";
                toolViewMonthViewSettingsShowFullDates.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                ultraToolbarsManager.Tools.Add(toolViewMonthViewSettingsShowFullDates);
                monthViewSettingsMenu.Tools.AddTool(toolViewMonthViewSettingsShowFullDates.Key);

                StateButtonTool toolViewMonthViewSettingsShowWeekHeader = new StateButtonTool(KEY_VIEWMONTHVIEWSETTINGSSHOWWEEKHEADER);
                toolViewMonthViewSettingsShowWeekHeader.SharedProps.Category = "View";
                toolViewMonthViewSettingsShowWeekHeader.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                ultraToolbarsManager.Tools.Add(toolViewMonthViewSettingsShowWeekHeader);
                monthViewSettingsMenu.Tools.AddTool(toolViewMonthViewSettingsShowWeekHeader.Key);

                StateButtonTool toolViewMonthViewSettingsOverlayModeEnabled = new StateButtonTool(KEY_VIEWMONTHVIEWSETTINGSCOMBINECALENDARS);
                toolViewMonthViewSettingsOverlayModeEnabled.SharedProps.Category = "View";
                toolViewMonthViewSettingsOverlayModeEnabled.Checked = true;
                toolViewMonthViewSettingsOverlayModeEnabled.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                ultraToolbarsManager.Tools.Add(toolViewMonthViewSettingsOverlayModeEnabled);
                monthViewSettingsMenu.Tools.AddTool(toolViewMonthViewSettingsOverlayModeEnabled.Key).InstanceProps.IsFirstInGroup = true;

                // Max Calendar Selection

                PopupMenuTool overlayMaximumCalendarsMenu = new PopupMenuTool(KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW);
                // A second exclusive group for the 1..8 maximum-calendars choices, looked up by
                // this same literal name in the loop below.
                ultraToolbarsManager.OptionSets.Add(false, "Max Calendars in View");
                ultraToolbarsManager.Tools.Add(overlayMaximumCalendarsMenu);
                // The maximum-calendars submenu only matters when calendars are shown separately,
                // so it is hidden while single-overlay mode is on.
                overlayMaximumCalendarsMenu.SharedProps.Visible = !ProgramSettings.DesktopSingleOverlayInMonthView;
                monthViewSettingsMenu.Tools.AddTool(overlayMaximumCalendarsMenu.Key);

                // Checks the button whose number equals the stored maximum; a stored value outside
                // 1..8 leaves none of them checked.
                for (int i = 1; i <= 8; i++)
                {
                    StateButtonTool overlayMaximumCalendarsMenuNumberedTools = new StateButtonTool("Month View Maximum Calendars In View " + i.ToString());
                    overlayMaximumCalendarsMenuNumberedTools.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                    overlayMaximumCalendarsMenuNumberedTools.SharedProps.Caption = i.ToString();
                    overlayMaximumCalendarsMenuNumberedTools.OptionSet = ultraToolbarsManager.OptionSets["Max Calendars in View"];
                    if (i == ProgramSettings.DesktopMonthViewMaxCalendars)
                        overlayMaximumCalendarsMenuNumberedTools.Checked = true;

                    ultraToolbarsManager.Tools.Add(overlayMaximumCalendarsMenuNumberedTools);
                    overlayMaximumCalendarsMenu.Tools.AddTool(overlayMaximumCalendarsMenuNumberedTools.Key);

                }

                // These lookups only succeed because every key was added to
                // ultraToolbarsManager.Tools above; the visible-weeks buttons were created with
                // keys like "3 Weeks", so each KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKSn constant has
                // to match that text exactly or the cast gets no tool.
                m_toolViewMonthViewSettings = (PopupMenuTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGS];
                m_toolViewMonthViewSettingsVisibleWeeksWholeMonth = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKSWHOLEMONTH];
                m_toolViewMonthViewSettingsVisibleWeeks1 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS1];
                m_toolViewMonthViewSettingsVisibleWeeks2 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS2];
                m_toolViewMonthViewSettingsVisibleWeeks3 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS3];
                m_toolViewMonthViewSettingsVisibleWeeks4 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS4];
                m_toolViewMonthViewSettingsVisibleWeeks5 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS5];
                m_toolViewMonthViewSettingsVisibleWeeks6 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS6];
                m_toolViewMonthViewSettingsVisibleWeeks7 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS7];
                m_toolViewMonthViewSettingsVisibleWeeks8 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS8];
                m_toolViewMonthViewSettingsVisibleWeeks9 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS9];
                m_toolViewMonthViewSettingsVisibleWeeks10 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS10];
                m_toolViewMonthViewSettingsVisibleWeeks11 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS11];
                m_toolViewMonthViewSettingsVisibleWeeks12 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS12];
                m_toolViewMonthViewSettingsVisibleWeeks13 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS13];
                m_toolViewMonthViewSettingsVisibleWeeks14 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS14];
                m_toolViewMonthViewSettingsVisibleWeeks15 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS15];
                m_toolViewMonthViewSettingsVisibleWeeks16 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS16];
                m_toolViewMonthViewSettingsCompressWeekends = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSCOMPRESSWEEKENDS];
                m_toolViewMonthViewSettingsShowFullDates = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSSHOWFULLDATES];
                m_toolViewMonthViewSettingsShowWeekHeader = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSSHOWWEEKHEADER];
                m_toolViewMonthViewSettingsOverlayModeEnabled = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSCOMBINECALENDARS];

                if (ProgramSettings.DesktopMonthViewWholeMonth)
                    m_toolViewMonthViewSettingsVisibleWeeksWholeMonth.Checked = true;
                else
                    new StateButtonTool[16]
                    { m_toolViewMonthViewSettingsVisibleWeeks1, m_toolViewMonthViewSettingsVisibleWeeks2, m_toolViewMonthViewSettingsVisibleWeeks3, m_toolViewMonthViewSettingsVisibleWeeks4,
                        m_toolViewMonthViewSettingsVisibleWeeks5, m_toolViewMonthViewSettingsVisibleWeeks6, m_toolViewMonthViewSettingsVisibleWeeks7, m_toolViewMonthViewSettingsVisibleWeeks8,
                        m_toolViewMonthViewSettingsVisibleWeeks9, m_toolViewMonthViewSettingsVisibleWeeks10, m_toolViewMonthViewSettingsVisibleWeeks11, m_toolViewMonthViewSettingsVisibleWeeks12,
                        m_toolViewMonthViewSettingsVisibleWeeks13, m_toolViewMonthViewSettingsVisibleWeeks14, m_toolViewMonthViewSettingsVisibleWeeks15, m_toolViewMonthViewSettingsVisibleWeeks16 }
                    // Indexes the sixteen week buttons by the stored count, so
                    // DesktopMonthViewWeekCount must lie in 1..16; a value of 0 or above 16 throws
                    // here and the catch below leaves the remaining settings unapplied.
                    [ProgramSettings.DesktopMonthViewWeekCount - 1].Checked = true;
                m_toolViewMonthViewSettingsCompressWeekends.Checked = ProgramSettings.DesktopMonthViewCompressWeekends;
                m_toolViewMonthViewSettingsShowFullDates.Checked = ProgramSettings.DesktopMonthViewShowFullDate;
                m_toolViewMonthViewSettingsShowWeekHeader.Checked = ProgramSettings.DesktopShowWeekHeader;

                // Merged mode draws every owner in one grid, so MaximumOwnersInView is applied
                // only in separate mode.
                if (ProgramSettings.DesktopSingleOverlayInMonthView)
                {
                    m_toolViewMonthViewSettingsOverlayModeEnabled.Checked = true;
                    m_formMonthView.MonthView.OwnerDisplayStyle = OwnerDisplayStyle.Merged;
                }
                else
                {
                    m_toolViewMonthViewSettingsOverlayModeEnabled.Checked = false;
                    m_formMonthView.MonthView.OwnerDisplayStyle = OwnerDisplayStyle.Separate;
                    m_formMonthView.MonthView.MaximumOwnersInView = ProgramSettings.DesktopMonthViewMaxCalendars;
                }
            }
            catch (Exception)
            {

            }

            return monthViewSettingsMenu;
        }


        #region Controls

        private void FormDesktopCalendar_Load(object sender, EventArgs e)
        {
            try
            {
                // Load may be raised off the UI thread; it is then re-posted to this form's thread
                // and the current call does nothing more.
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new FormDesktopCalendar_LoadDelegate(FormDesktopCalendar_Load), sender, e);
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    InitializeDayViewSettingsMenu();
                    InitializeWeekViewSettingsMenu();
                    InitializeMonthViewSettingsMenu();

                    SetOnDesktop();

                    // Set MDI background color
                    foreach (Control control in this.Controls)
                    {
                        try
                        {
                            MdiClient client = control as MdiClient;
                            if (client != null)
                                client.BackColor = this.BackColor;
                        }
                        catch (InvalidCastException)
                        {
                        }
                    }

                    // Saves the dock layout as built by the designer into a temp file before
                    // LoadSettings changes it, so the default arrangement can be restored later.
                    m_defaultWindowLayoutFile = Path.GetTempFileName();
                    ultraDockManager.SaveAsXML(m_defaultWindowLayoutFile);

                    m_taskPane = ultraDockManager.PaneFromKey("Tasks");

                    // Settings are loaded before the month-view-multi control gets its draw filter
                    // and calendar info.
                    LoadSettings();
                    ultraMonthViewMulti.DrawFilter = new MonthViewMultiDrawFilter();
                    ultraMonthViewMulti.CalendarInfo = Utilities.CalendarInfo;

                    m_formDayView.UpdateZoomEnabled();
                    m_formWeekView.UpdateZoomEnabled();
                    m_formMonthView.UpdateZoomEnabled();
                }

                // The maximize/restore caption and image reflect the stored state and are set even
                // when local processing is not allowed.
                if (ProgramSettings.DesktopCalendarMaximized)
                {
                    ultraToolbarsManager.Tools["MaxRestore"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.desktop_calendar_restore;
                    ultraToolbarsManager.Tools["MaxRestore"].SharedProps.Caption = SR.GetString("RESTORE");
                }
                else
                {
                    ultraToolbarsManager.Tools["MaxRestore"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.desktop_calendar_maximize;
                    ultraToolbarsManager.Tools["MaxRestore"].SharedProps.Caption = SR.GetString("MAXIMIZE");
                    // Move/Resize is offered only while the window is not maximized.
                    ultraToolbarsManager.Tools["Move/Resize"].SharedProps.Visible = true;
                }



                ((StateButtonTool)ultraToolbarsManager.Tools["Show Tooltips"]).Checked = ProgramSettings.ShowCalendarViewTooltips;

                InitializeStrings();

                // Hide the main window  and ensure proper View is showing
                this.Opacity = 0;

                // The window is kept fully transparent while it jumps to today.
                GoToTodayNow();
                // Caches the horizontal DPI of this form for later layout calculations.
                using (Graphics graphics = this.CreateGraphics())
                    m_dpiX = graphics.DpiX;
            }
            catch { }

            // The following removes buttons that were added for debugging purposes
            try
            {
                ((ButtonTool)ultraToolbarsManager.Tools["New Task"]).SharedProps.Visible = false;
                ((ButtonTool)ultraToolbarsManager.Tools["New Note"]).SharedProps.Visible = false;
                ((ButtonTool)ultraToolbarsManager.Tools["Open"]).SharedProps.Caption = SR.GetString("OPEN_SELECTED_EVENT");
                ((ButtonTool)ultraToolbarsManager.Tools["Sync"]).SharedProps.Visible = false;
            }
            catch { }
        }

        #endregion


        #region Task Control



        private void controlTasks_Enter(object sender, EventArgs e)
        {
        }

        #endregion


        #region MonthViewMulti

        private void ultraMonthViewMulti_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                // Tooltips start only when no mouse button is held, so a drag or click does not
                // open one.
                if (Control.MouseButtons == MouseButtons.None &&
                    ProgramSettings.ShowCalendarViewTooltips && m_mainForm.IsInitialized &&
                    ProgramSettings.ShowCalendarViewTooltips)
                {
                    Point mousePos = Control.MousePosition;

                    // GetDayFromPoint expects client coordinates, so the screen position is
                    // converted first.
                    Point pelDay = ultraMonthViewMulti.PointToClient(mousePos);


                    m_hoveredDay = ultraMonthViewMulti.GetDayFromPoint(pelDay);

                    // Stopping the timer restarts the one-second delay each time the pointer moves
                    // onto a new element.
                    if (timerDateTooltip.Enabled)
                        timerDateTooltip.Stop();

                    // No day under the pointer, such as over a header or gap, closes any visible
                    // tooltip instead of starting the timer.
                    if (m_hoveredDay == null)
                        HideTooltip();
                    else
                    {
                        // Pop up tool tip
                        timerDateTooltip.Interval = 1000;
                        timerDateTooltip.Enabled = true;
                        timerDateTooltip.Start();
                    }
                }
            }
            catch (Exception e1)
            {
                ErrorHandler.DisplayError(e1);
            }
        }

        private void ultraMonthViewMulti_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                // Clearing the hovered day lets a pending timer tick tell that the pointer has
                // left.
                m_hoveredDay = null;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void monthView_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
        }


        private void ultraGridEvents_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                // Turning off active and selected appearances keeps the events grid from
                // highlighting rows or cells when clicked.
                ultraGridEvents.DisplayLayout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
                ultraGridEvents.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
                ultraGridEvents.DisplayLayout.Override.ActiveCellAppearance = null;
                ultraGridEvents.DisplayLayout.Override.SelectedCellAppearance = null;
                ultraGridEvents.DisplayLayout.Override.ActiveRowAppearance = null;
                ultraGridEvents.DisplayLayout.Override.SelectedRowAppearance = null;
                ultraGridEvents.DisplayLayout.Override.ActiveRowCellAppearance = null;
            }
            catch (Exception)
            { }
        }


        private void monthView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            try
            {
                var cancel = false;
                // A single locked appointment in the selection cancels the drag for the whole
                // selection.
                foreach (Appointment appointment in m_calendarInfo.SelectedAppointments)
                    if (appointment.Locked)
                    {
                        cancel = true;
                        break;
                    }
                if (cancel)
                    e.Cancel = true;
                else
                {

                    if (m_formTooltip != null)
                        m_formTooltip.HideNow();

                    // Only the first selected appointment goes to BeginDrag. It is posted with
                    // BeginInvoke so the drag event returns before the main form handles it.
                    if (m_calendarInfo.SelectedAppointments.Count > 0)
                        m_mainForm.BeginInvoke(new FormMain.BeginDragDelegate(m_mainForm.BeginDrag), m_calendarInfo.SelectedAppointments[0]);

                    // Drags here may only move appointments; copying or reassigning them to
                    // another owner is refused.
                    e.AllowCopy = false;
                    e.AllowOwnerChange = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // The error is recorded and then rethrown so the control still sees the failure.
                throw;
            }
        }

#if DUPLICATE_OF_FORMDESKTOPCALENDAR_HANDLERDELEGATES  // this handler stands in FormDesktopCalendar.HandlerDelegates.cs too; that copy is built
        private void monthView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            try
            {
                foreach (Appointment appointment in e.Appointments)
                {
                    // Appointments without a real owner are given the default calendar before
                    // EndDrag records them.
                    if (appointment.Owner == m_calendarInfo.Owners.UnassignedOwner || appointment.Owner == null)
                        appointment.Owner = m_mainForm.DefaultCalendar;
                    // Invoke waits for the main form to finish EndDrag for each appointment in
                    // turn, in drop order.
                    m_mainForm.Invoke(new FormMain.EndDragDelegate(m_mainForm.EndDrag), appointment);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
#endif


        #endregion  // MonthViewMulti

        private void dayView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new dayView_AppointmentsDraggingDelegate(dayView_AppointmentsDragging), sender, e);
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    if (m_formTooltip != null)
                        m_formTooltip.HideNow();

                    if (e.Appointments.Count > 0)
                        m_mainForm.BeginDrag(e.Appointments[0]);

                    e.AllowCopy = false;
                    e.AllowOwnerChange = false;
                    // Records whether a drag actually began; a drag cancelled by an earlier
                    // handler is not marked as in progress.
                    m_appointmentDragInProgress = !e.Cancel;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

#if DUPLICATE_OF_FORMDESKTOPCALENDAR_HANDLERDELEGATES  // this handler stands in FormDesktopCalendar.HandlerDelegates.cs too; that copy is built
        /// <summary>
        /// async void: the awaits run one after another, so each appointment's EndDrag finishes
        /// before the next begins, but exceptions here are not caught by any caller.
        /// </summary>
        private async void dayView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            foreach (Appointment appointment in e.Appointments)
            {
                if (appointment.Owner == m_calendarInfo.Owners.UnassignedOwner || appointment.Owner == null)
                    appointment.Owner = m_mainForm.DefaultCalendar;
                // Ownership is fixed even when local processing is off; only the EndDrag step is
                // skipped.
                if (FormMain.AllowLocalProcessing)
                    await m_mainForm.EndDrag(appointment);
            }
        }
#endif

        private void dayView_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    this.BeginInvoke(new dayView_BeforeAppointmentEditedDelegate(dayView_BeforeAppointmentEdited), sender, e);
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    if (e.Appointment.Tag is SerializableTaskData || e.Appointment.Tag is SerializableNoteData)
                    // Task and Note appointments cannot be directly edited by the user
                    {
                        e.Cancel = true;
                    }
                    else
                    { // Capture the old value
                        // The appointment is captured before the edit is applied, so the undo
                        // entry keeps the old values.
                        UndoEditEvent pEdit = new UndoEditEvent(e.Appointment);
                        Utilities.UndoStack.BeginEdit(pEdit);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

    }// end class FormDesktopCalendar

}// end namespace Pribedex.Applications.Selmezo
