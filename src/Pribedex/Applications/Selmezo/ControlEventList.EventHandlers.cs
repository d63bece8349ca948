/*
 * Keeps the event-list grid in step with the calendar appointments held in each row's object
 * column, and handles date-range changes, search tabs, the search box, row selection, opening,
 * deletion, completion and column choices. Most handlers do nothing while ProcessEvents is false,
 * so values the code sets itself don't start another round of saving and refreshing. Many handlers
 * wrap their work in AddCurrentProcessing and RemoveCurrentProcessing, and call
 * RemoveCurrentProcessing again in their catch block. A date-range edit updates m_startDateEvents
 * and m_endDateEvents, passes through ValidateDateRange, is saved to ProgramSettings under the
 * search keys or the list keys, and ends with ForceRefreshEventList. Selection flows from the grid
 * to the status bar, then to the calendar selection, then to AfterSelectChanged listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.Printing;

using DDay.iCal;
using System.Windows.Forms;
using SystemColors = System.Drawing.SystemColors;
using System.Collections.Specialized;
using System.Reflection;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlEventList : LocalizableControl
    {
        /// <summary>
        /// Shows or hides each event row to match its appointment. Nothing happens while there is
        /// no calendar info or ProcessEvents is false. GetEventRows fills the list with the grid's
        /// event rows, and only rows left visible get their appearance refreshed.
        /// </summary>
        public void UpdateVisibleEventRows()
        {
            try
            {
                if (m_calendarInfo != null && ultraGridEvents.Rows != null && ProcessEvents)
                {
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    GetEventRows(ultraGridEvents.Rows, ref rows);
                    Appointment app;

                    foreach (UltraGridRow row in rows)
                    {
                        app = (Appointment)row.GetCellValue(COL_OBJECT);
                        if (app.Owner != null && !app.Disposed)
                        {
                            // A row stays shown only when both the appointment and its owner are
                            // visible, so hiding a whole calendar hides its events. An appointment
                            // with no owner, or one that is disposed, is always hidden.
                            row.Hidden = (!app.Visible || !app.Owner.Visible);
                            if (!row.Hidden)
                                RefreshRowAppearance(row);
                        }
                        else
                            row.Hidden = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the event handlers below, this method records the error and rethrows it,
                // so the caller decides how to report it.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Totals the durations of the rows that are active or selected and not filtered out. The
        /// status bar is shown only when more than one appointment counts; with zero or one it is
        /// hidden and cleared.
        /// </summary>
        private void UpdateStatusBar()
        {
            try
            {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                GetEventRows(ultraGridEvents.Rows, ref rows);
                List<Appointment> apps = new List<Appointment>();
                foreach (UltraGridRow row in rows)
                {
                    if (row.Activated || row.Selected)
                    {
                        if (!row.IsFilteredOut)
                        {
                            Appointment app = row.GetCellValue(COL_OBJECT) as Appointment;
                            if (app != null)
                            {
                                apps.Add(app);
                            }
                        }
                    }
                }

                TimeSpan duration = new TimeSpan();
                
                if (apps.Count > 1)
                {
                    string s, t, hours, days;
                    foreach (Appointment app in apps)
                    {
                        if (app.AllDayEvent)
                        {
                            // All-day events count whole calendar days including both ends. For
                            // example, a start on the 3rd and an end on the 5th gives 2 days plus
                            // 24 hours, which is 72 hours.
                            duration += app.EndDateTime.Date - app.StartDateTime.Date + new TimeSpan(24, 0, 0);
                        }
                        else
                        {
                            // Timed events add their exact span. For example, 09:00 to 10:30 adds
                            // 1.5 hours.
                            duration += app.EndDateTime - app.StartDateTime;
                        }
                    }
                    // F1 rounds to one decimal and uses the current culture's separator. For
                    // example, 36 hours gives "36.0" or "36,0", and 1.5 days gives "1.5" or "1,5".
                    s = duration.TotalHours.ToString("F1");
                    t = duration.TotalDays.ToString("F1");
                    hours = " " + SR.GetString("HOURS_LC");
                    days = " " + SR.GetString("DAYS_LC");

                    // Dropping a trailing ".0" or ",0" covers both decimal separators. It turns
                    // "36.0" into "36" and "1.0" into "1", so the singular check below can match.
                    if (s.EndsWith(".0") || s.EndsWith(",0"))
                    {
                        s = s.Substring(0, s.Length - 2);
                    }
                    // The singular word is used only when the trimmed text is exactly "1". A value
                    // such as "1.5" keeps the plural.
                    if (s == "1")
                    {
                        hours = " " + SR.GetString("HOUR_LC");
                    }
                    if (t.EndsWith(".0") || t.EndsWith(",0"))
                    {
                        t = t.Substring(0, t.Length - 2);
                    }
                    if (t == "1")
                    {
                        days = " " + SR.GetString("DAY_LC");
                    }

                    ultraStatusBar.Visible = true;
                    ultraStatusBar.Panels[STATUS_SELECTED].Text = string.Format(SR.GetString("SELECTED_N_EVENTS"), apps.Count);
                    // The day figure is added only once the total reaches a full day. For example,
                    // 36 hours reads "36 hours (1.5 days)" and 5 hours reads "5 hours", with the
                    // words taken from the localized strings.
                    if (duration.TotalDays >= 1)
                    { 
                        ultraStatusBar.Panels["Duration"].Text = string.Format(SR.GetString("TOTAL_DURATION_N"), s + hours + " (" + t + days + ")");
                    }
                    else
                    {
                        ultraStatusBar.Panels["Duration"].Text = string.Format(SR.GetString("TOTAL_DURATION_N"), s + hours);
                    }
                }
                else
                {
                    ultraStatusBar.Visible = false;
                    ultraStatusBar.Panels[STATUS_SELECTED].Text = "";
                    ultraStatusBar.Panels["Duration"].Text = "";
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Asks the user to confirm a range longer than 1460 days. If the user says no, it writes
        /// the saved list range back into start, end and both date combos, restores the range-type
        /// text, and returns false so the caller skips saving and refreshing.
        /// </summary>
        private bool ValidateDateRange(ref DateTime start, ref DateTime end, UltraCalendarCombo startCombo, UltraCalendarCombo endCombo, UltraComboEditor rangeTypeCombo, string originalRangeType)
        {
            bool retval = true;

            // The test is strictly greater than 1460 days. A span of four years that includes a
            // leap day is 1461 days and prompts; exactly 1460 days does not.
            if ((end - start).TotalDays > 1460)
                if (FormMessageBox.Show(m_mainForm, SR.GetString("LARGE_DATE_RANGE_MESSAGE"), SR.GetString("LARGE_DATE_RANGE_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    retval = false;

            if (!retval)
            {
                // The restored dates always come from the list settings, including when the caller
                // is showing search results.
                start = ProgramSettings.ViewEventListStartDate;
                end = ProgramSettings.ViewEventListEndDate;
                startCombo.Value = start;
                endCombo.Value = end;
                rangeTypeCombo.Text = originalRangeType;
            }

            return retval;
        }

        /// <summary>
        /// Adds a non-empty search text to the recent searches unless it is already there, then
        /// rebuilds the dropdown. Empty text only rebuilds it.
        /// </summary>
        private void UpdateSearchItems(string searchText)
        {
            try
            {
                if (searchText.Length > 0)
                {
                    if (ProgramSettings.RecentSearchStrings == null)
                        ProgramSettings.RecentSearchStrings = new StringCollection();
                    if (!ProgramSettings.RecentSearchStrings.Contains(searchText))
                    {
                        // The oldest entry is removed only when the count is above 50 before the
                        // add. The list therefore settles at 51 entries: at 50 the new text makes
                        // 51, and at 51 one is removed and one added.
                        if (ProgramSettings.RecentSearchStrings.Count > 50)
                            ProgramSettings.RecentSearchStrings.RemoveAt(0);
                        ProgramSettings.RecentSearchStrings.Add(searchText);
                    }
                }

                ultraComboEditorTextSearchEvents.Items.Clear();

                StringCollection sc = ProgramSettings.RecentSearchStrings;
                if (sc != null && sc.Count > 0)
                {
                    // Walking the collection backwards puts the most recent search at the top of
                    // the dropdown.
                    for (int i = sc.Count - 1; i >= 0; i--)
                    {
                        string text = sc[i];
                        ultraComboEditorTextSearchEvents.Items.Add(text);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Turning ProcessEvents off keeps the date combos' ValueChanged handlers from saving and
        /// refreshing when their values are set here. The finally block turns it back on even if
        /// UpdateEventDateRange throws.
        /// </summary>
        public void ProcessDateChange()
        {
            try
            {
                ProcessEvents = false;
                UpdateEventDateRange(); 
                ultraCalendarComboStartDateEvents.Value = m_startDateEvents;
                ultraCalendarComboEndDateEvents.Value = m_endDateEvents;
            }
            finally
            {
                ProcessEvents = true;
            }
            // The single refresh runs after event handling is back on. If an exception escapes the
            // try block, the refresh is skipped.
            ForceRefreshEventList(false, true);
        }

        /// <summary>
        /// Reacts to a new range type. UpdateEventDateRange sets the range fields, the date pickers
        /// are shown or hidden, the choice is saved, and then the list is refreshed and laid out
        /// again.
        /// </summary>
        private void ultraComboEditorShowRangeEvents_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents && m_calendarInfo != null)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    UpdateEventDateRange();

                    // The value is compared with a literal string, so this text must match the
                    // list item exactly. "All dates" hides both pickers and the "to" label.
                    if (ultraComboEditorShowRangeEvents.Value.ToString() == @"All dates")
                    {
                        ultraCalendarComboStartDateEvents.Visible = false;
                        ultraCalendarComboEndDateEvents.Visible = false;
                        ultraLabelToEvents.Visible = false;
                    }
                    else
                    {
                        ultraCalendarComboStartDateEvents.Visible = true;
                        ultraCalendarComboEndDateEvents.Visible = true;
                        ultraLabelToEvents.Visible = true;

                        ultraCalendarComboStartDateEvents.Value = m_startDateEvents;
                        ultraCalendarComboEndDateEvents.Value = m_endDateEvents;
                    }

                    // Visible search tabs mean the grid shows search results. In that case the
                    // range is saved under the search keys; otherwise it is saved under the list
                    // keys.
                    if (ultraTabStripControlSearchResultsEvents.VisibleTabs.Count > 0)
                    {
                        ProgramSettings.ViewEventSearchRange = ultraComboEditorShowRangeEvents.Value.ToString();
                        ProgramSettings.ViewEventSearchStartDate = m_startDateEvents;
                        ProgramSettings.ViewEventSearchEndDate = m_endDateEvents;
                    }
                    else
                    {
                        ProgramSettings.ViewEventListRange = ultraComboEditorShowRangeEvents.Value.ToString();
                        ProgramSettings.ViewEventListStartDate = m_startDateEvents;
                        ProgramSettings.ViewEventListEndDate = m_endDateEvents;
                    }
                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                    ForceRefreshEventList(false, true);
                    // The resize handler is called directly, with null arguments, so the layout
                    // adjusts after the pickers were shown or hidden.
                    ControlEventList_Resize(this, null);
                }
            }
            catch (Exception ex)
            {
                // Clearing the processing mark here as well keeps a failure from leaving it set.
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Takes the typed start date and pushes the end date forward if the end would now fall
        /// before it. It marks the range as custom, confirms very large spans, then saves and
        /// refreshes.
        /// </summary>
        private void ultraCalendarComboStartDateEvents_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());

                    // make sure that the range end date is not before the range start date
                    DateTime val = DateTime.Today;
                    // If the text does not parse, TryParse sets val to DateTime.MinValue and
                    // replaces the Today value given above.
                    DateTime.TryParse(ultraCalendarComboStartDateEvents.Text, out val);
                    if (m_endDateEvents < val)
                    {
                        // The end date moves to the new start day at 23:59:59. For example, a
                        // start of 10 March with an end of 5 March gives an end of 10 March
                        // 23:59:59.
                        m_endDateEvents = val;
                        m_endDateEvents = m_endDateEvents.Add(new TimeSpan(23, 59, 59));
                        ultraCalendarComboEndDateEvents.Value = m_endDateEvents;
                    }

                    ultraComboEditorShowRangeEvents.Value = "A range of dates";
                    // The start field is set only after the end check, so ValidateDateRange
                    // receives the new pair.
                    m_startDateEvents = val;
                    // ask if range size is > 4 years
                    if (ValidateDateRange(ref m_startDateEvents, ref m_endDateEvents, ultraCalendarComboStartDateEvents, ultraCalendarComboEndDateEvents, ultraComboEditorShowRangeEvents, ProgramSettings.ViewEventListRange))
                    {
                        if (ultraTabStripControlSearchResultsEvents.VisibleTabs.Count > 0)
                        {
                            ProgramSettings.ViewEventSearchRange = "A range of dates";
                            ProgramSettings.ViewEventSearchStartDate = m_startDateEvents;
                            ProgramSettings.ViewEventSearchEndDate = m_endDateEvents;
                        }
                        else
                        {
                            ProgramSettings.ViewEventListRange = "A range of dates";
                            ProgramSettings.ViewEventListStartDate = m_startDateEvents;
                            ProgramSettings.ViewEventListEndDate = m_endDateEvents;
                        }

                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                        ForceRefreshEventList(false, true);
                    }
                    else
                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception ex)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Mirrors the start-date handler for the end date. A start date later than the new end
        /// date is pulled back to the end date.
        /// </summary>
        private void ultraCalendarComboEndDateEvents_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());

                    // make sure that the range end date is not before the range start date
                    DateTime val = DateTime.Today;
                    DateTime.TryParse(ultraCalendarComboEndDateEvents.Text, out val);
                    if (m_startDateEvents > val)
                    {
                        m_startDateEvents = val;
                        ultraCalendarComboStartDateEvents.Value = m_startDateEvents;
                    }

                    ultraComboEditorShowRangeEvents.Value = "A range of dates";
                    // The end date is parsed a second time, straight into the field. Adding
                    // 23:59:59 makes the range include the whole end day; for example, "12 May"
                    // becomes 12 May 23:59:59.
                    DateTime.TryParse(ultraCalendarComboEndDateEvents.Text, out m_endDateEvents);
                    m_endDateEvents = m_endDateEvents.Add(new TimeSpan(23, 59, 59));

                    // ask if range size is > 4 years
                    if (ValidateDateRange(ref m_startDateEvents, ref m_endDateEvents, ultraCalendarComboStartDateEvents, ultraCalendarComboEndDateEvents, ultraComboEditorShowRangeEvents, ProgramSettings.ViewEventListRange))
                    {
                        if (ultraTabStripControlSearchResultsEvents.VisibleTabs.Count > 0)
                        {
                            ProgramSettings.ViewEventSearchRange = "A range of dates";
                            ProgramSettings.ViewEventSearchStartDate = m_startDateEvents;
                            ProgramSettings.ViewEventSearchEndDate = m_endDateEvents;
                        }
                        else
                        {
                            ProgramSettings.ViewEventListRange = "A range of dates";
                            ProgramSettings.ViewEventListStartDate = m_startDateEvents;
                            ProgramSettings.ViewEventListEndDate = m_endDateEvents;
                        }

                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                        ForceRefreshEventList(false, true);
                    }
                    else
                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception ex)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Double-clicks are ignored while a cell is being edited. Rows without an appointment are
        /// ignored as well.
        /// </summary>
        private void ultraGridEvents_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (ultraGridEvents.ActiveCell == null || !ultraGridEvents.ActiveCell.IsInEditMode)
                {
                    if (e.Row.GetCellValue(COL_OBJECT) != null)
                    {
                        if (m_openOnDoubleClick)
                        {
                            // if the appointment is unassigned, translate it to a calendar appointment first
                            Appointment appointment = (Appointment)e.Row.GetCellValue(COL_OBJECT);
                            // An appointment owned by the unassigned owner is looked up again
                            // through its event UID and times. This gets the calendar appointment
                            // that OpenEvent works with.
                            if (appointment.Owner == m_calendarInfo.Owners.UnassignedOwner)
                            {
                                EventData eventData = Utilities.GetEventData(appointment);
                                appointment = (Infragistics.Win.UltraWinSchedule.Appointment)Utilities.GetAppointment(m_calendarInfo, eventData.UID, appointment.StartDateTime, appointment.EndDateTime);

                            }

                            if (appointment.IsSelected)
                            {
                                m_mainForm.SelectAppointment(appointment);
                            }
                            m_mainForm.OpenEvent(appointment, true, "");
                        }

                        // DoubleClickEvent is raised, with null arguments, whether or not the row
                        // was opened.
                        if (DoubleClickEvent != null)
                            DoubleClickEvent(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Any mouse button moves focus to the grid.
                this.ActiveControl = ultraGridEvents;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Select the row under the right-click
                    Point p = new Point(e.X, e.Y);
                    // ElementFromPoint takes the mouse position in grid coordinates. The element
                    // found is then checked for a header ancestor and a row context.
                    UIElement element = ((Infragistics.Win.UltraWinGrid.UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(p);
                    UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                    // If column header show column chooser menu
                    if (element.GetAncestor(typeof(HeaderUIElement)) is HeaderUIElement)
                        ultraToolbarsManager.ShowPopup(@"ContextMenuColumnHeader");

                    // If row under right-click not null, select the row and show
                    // the context menu.
                    else if (row != null)
                    {
                        // Activating the row raises AfterRowActivate, which is wrapped in the
                        // processing mark here.
                        AddCurrentProcessing(MethodBase.GetCurrentMethod());
                        row.Activate();
                        RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                        if (row.GetCellValue(COL_OBJECT) != null)
                        {
                            Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT); 
                            // The appointment is selected in the calendar only if it is not
                            // already selected, so an existing multiple selection stays in place
                            // when the right-click lands on one of its rows.
                            if (!appointment.IsSelected)
                            {
                                Utilities.SelectAppointment(appointment, m_calendarInfo);
                            }
                            // For an appointment row, no menu is shown here; the menu is left to
                            // RightClickEvent subscribers. Rows without an appointment, and empty
                            // space, get the general events menu.
                            if (RightClickEvent != null)
                                RightClickEvent(this, e);
                        }
                        else
                            ultraToolbarsManager.ShowPopup(@"ContextMenuEvents");
                    }
                    else
                        ultraToolbarsManager.ShowPopup(@"ContextMenuEvents");

                }
            }
            catch (Exception ex)
            {
				RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
				ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            try
            {
                // Filtering changes which rows count, because rows that are filtered out are
                // excluded from the totals.
                UpdateStatusBar();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Copies the grid's selected appointments into the calendar selection. This is skipped
        /// while ProcessEvents is off or the control is being disposed, and an empty selection
        /// leaves the calendar selection unchanged.
        /// </summary>
        private void ultraGridEvents_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                if (ProcessEvents && !this.Disposing)
                {
                    AddCurrentProcessing(MethodBase.GetCurrentMethod());
                    List<Appointment> list = new List<Appointment>();
                    foreach (UltraGridRow row in ultraGridEvents.Selected.Rows)
                    {
                        Appointment app = row.GetCellValue(COL_OBJECT) as Appointment;
                        if (app != null)
                        {
                            list.Add(app);
                        }
                    }
                    if (list.Count > 0)
                    {
                        Utilities.SelectAppointments(list, m_calendarInfo);
                    }
                    RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception ex)
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                ErrorHandler.DisplayError(ex);
            }
        }
        
        private void ultraGridEvents_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                if (!this.Disposing && ultraGridEvents.Rows != null)
                {
                    UltraDataRow row;
                    foreach (UltraDataRow r in ultraDataSourceEvents.Rows)
                    {
                        row = r;
                        Appointment app = row.GetCellValue(COL_OBJECT) as Appointment;
                    }

                    // The status bar is updated first, then the activate handler is reused with
                    // null arguments to sync the calendar, and finally listeners are told.
                    UpdateStatusBar(); 
                    ultraGridEvents_AfterRowActivate(sender, null);

                    if (AfterSelectChanged != null)
                        AfterSelectChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // private static UltraCalendarInfo m_calendarInfo;  // declared in ControlEventList.SharedState.cs
        // private static FormMain m_mainForm;  // declared in ControlEventList.SharedState.cs

        private void ultraGridEvents_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // The grid's own row removal is cancelled in every case. The appointments are
                // deleted only by DeleteSelectedAppointments subscribers, which are called only
                // when at least one selected row holds an appointment.
                e.Cancel = true;
                ArrayList rows = new ArrayList();
                if (ultraGridEvents.Rows != null)
                {
                    foreach (UltraGridRow row in ultraGridEvents.Selected.Rows)
                    {
                        Appointment app = row.GetCellValue(COL_OBJECT) as Appointment;
                        if (app != null)
                        {
                            rows.Add(app);
                        }
                    }

                    if (rows.Count > 0)
                    {
                        if (DeleteSelectedAppointments != null)
                        {
                            DeleteSelectedAppointments(this, null);
                            // Inside FormAddLink the list is rebuilt here after the deletion.
                            if (this.ParentForm is FormAddLink)
                            {
                                ForceRefreshEventList(false, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The type column shows the event picture for the "Event" and "Event_Selected"
                // values, as the task and note lists do.
                ultraGridEvents.DisplayLayout.ValueLists.Clear();
                ValueList images = ultraGridEvents.DisplayLayout.ValueLists.Add();
                images.ValueListItems.Add("Event").Appearance.Image = imageList.Images["Event"];
                images.ValueListItems.Add("Event_Selected").Appearance.Image = imageList.Images["Event_Selected"];
                images.DisplayStyle = ValueListDisplayStyle.Picture;
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].ValueList = images;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (ProcessEvents)
                {
                    if (e.Cell.Column.Key == COL_COMPLETED)
                    {
                        Appointment a = e.Cell.Row.GetCellValue(COL_OBJECT) as Appointment;
                        if (a != null)
                        {
                            // The item counts as completed only when the cell text is exactly
                            // "True"; any other text marks it not completed.
                            bool completed = e.Cell.Text == "True";
                            m_mainForm.CompleteItem(a, completed, Utilities.UndoStack.CurrentOperation == null);   // don't add toUndo if it's going to be done inside of an undo operation
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            try
            {
                m_mainForm.HideTooltip();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        /// <summary>
        /// Runs the context and toolbar commands by tool key. Unknown keys are ignored.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                string key = e.Tool.Key;

                switch (key)
                {
                    case MENU_REFRESH_EVENT_LIST:
                        ForceRefreshEventList(false, false);
                        break;

                    case MENU_COLUMN_CHOOSER:
                        ShowColumnChooser();
                        break;

                    case MENU_SHOW_GROUP_BY_BOX:
                        // Until m_initialized is set, the group-by toggle returns without changing
                        // the grid.
                        if (!m_initialized)
                            return;
                        StateButtonTool tool = (StateButtonTool)e.Tool;
                        ultraGridEvents.DisplayLayout.GroupByBox.Hidden = !tool.Checked;
                        break;

                    case MENU_RESET_FILTER:
                        ResetEventsFilter();
                        break;

                    case MENU_EXPORT_TO_EXCEL:
                        ExportEvents();
                        break;

                    case MENU_NEW_EVENT:
                        m_mainForm.CreateAndOpenNewEvent();
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Offers every column in its current display order, except the type, object and
        /// sortable-date columns. The choices from the dialog are applied and the visible keys are
        /// saved.
        /// </summary>
        private void ShowColumnChooser()
        {
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            List<ColumnVisibilityInfo> columnInfos = new List<ColumnVisibilityInfo>();

            foreach (UltraGridColumn column in ultraGridEvents.DisplayLayout.Bands[0].Columns)
                columns.Add(column);

            // Sort the columns to display by visible position
            columns.Sort(delegate(UltraGridColumn c1, UltraGridColumn c2)
            {
                return c1.Header.VisiblePosition.CompareTo(c2.Header.VisiblePosition);
            });

            foreach (UltraGridColumn column in columns)
            {
                if (column.Key != COL_TYPE && column.Key != COL_OBJECT && column.Key != COL_SORTABLE_DATE)
                {
                    string key = column.Key;
                    string name = column.Header.Caption;
                    bool visible = !column.Hidden;
                    // The completed column takes its name from the localized string instead of its
                    // header caption.
                    if (column.Key == COL_COMPLETED)
                        name = SR.GetString("COMPLETED");
                    columnInfos.Add(new ColumnVisibilityInfo(key, name, visible));
                }
            }

            using (FormShowColumns dialog = new FormShowColumns(columnInfos))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    List<ColumnVisibilityInfo> chosenColumns = dialog.Columns;

                    // Store the settings.
                    StringCollection settings = new StringCollection();

                    foreach (ColumnVisibilityInfo c in chosenColumns)
                    {
                        UltraGridColumn col = ultraGridEvents.DisplayLayout.Bands[0].Columns[c.ColumnKey];
                        col.Hidden = !c.IsVisible;
                        // Each column's display position becomes its index in the dialog's list.
                        // For example, the third entry gets position 2.
                        col.Header.VisiblePosition = chosenColumns.IndexOf(c);
                        if (c.IsVisible)
                        {
                            settings.Add(c.ColumnKey);
                        }
                        else
                        {
                            // Clearing the filter of a hidden column keeps a filter the user can
                            // no longer see from silently hiding rows.
                            ultraGridEvents.DisplayLayout.Bands[0].ColumnFilters[col].ClearFilterConditions();
                        }
                    }

                    // Only the keys of visible columns are stored, in the dialog's order.
                    ProgramSettings.EventListVisibleColumnNames = settings;
                }
            }
        }

        private void ControlEventList_Enter(object sender, EventArgs e)
        {
            // Entering the control turns event handling back on.
            ProcessEvents = true;
        }

        private void ultraGridEvents_AfterSortChange(object sender, BandEventArgs e)
        {
            try
            {
                // A sort that leaves no column sorted gives the date column back the sort it had
                // before, so the list stays in date order.
                if (e.Band.SortedColumns.Count == 0)
                {
                    e.Band.Columns[COL_SORTABLE_DATE].SortIndicator = m_startEventsSortIndicator;
                }

                // Sorting and grouping rebuild the rows, which take their calendar's look again.
                RefreshEventRowAppearances();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            try
            {
                // The date column's sort indicator is saved before each sort change, so
                // AfterSortChange can put it back when no sorted column remains.
                m_startEventsSortIndicator = ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_SORTABLE_DATE].SortIndicator;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraGridEvents_MouseEnterElement(object sender, UIElementEventArgs e)
        {
        }

        private void ultraGridEvents_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
           
        }

        private void ultraTabStripControlSearchResultsEvents_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Each search tab keeps its search field in Tag; a tab just added is selected
                // before its Tag is set, and is refreshed once it is.
                if (ProcessEvents && ultraTabStripControlSearchResultsEvents.SelectedTab != null && ultraTabStripControlSearchResultsEvents.SelectedTab.Tag != null)
                {
                    // The tab's text is copied into the search box. The search then runs again
                    // with the field stored in the tab's Tag.
                    ultraComboEditorTextSearchEvents.Text = ultraTabStripControlSearchResultsEvents.SelectedTab.Text;
                    RefreshEventSearchResults(ultraTabStripControlSearchResultsEvents.SelectedTab.Text, ultraTabStripControlSearchResultsEvents.SelectedTab.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTabStripControlSearchResultsEvents_TabClosed(object sender, TabClosedEventArgs e)
        {
            try
            {
                // The closed tab is removed. When the last tab goes, the search button gets its
                // magnifier image back and the plain event list is refreshed.
                ultraTabStripControlSearchResultsEvents.Tabs.Remove(e.Tab);
                if (ultraTabStripControlSearchResultsEvents.Tabs.Count == 0)
                {
                    ultraComboEditorTextSearchEvents.ButtonsRight[0].Appearance.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
                    ForceRefreshEventList(false, false);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorTextSearchEvents_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                // Picking an entry from the dropdown searches every text field. Blank or
                // whitespace-only text is ignored.
                if (ultraComboEditorTextSearchEvents.Text.Trim().Length > 0)
                    RefreshEventSearchResults(ultraComboEditorTextSearchEvents.Text, @"Any text field");
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorTextSearchEvents_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter only moves focus to the grid and consumes the key; no search is started in
                // this handler.
                if (e.KeyCode == Keys.Enter)
                {
                    this.ActiveControl = ultraGridEvents;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

    }
}
