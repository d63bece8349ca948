/*
 * Event handlers and helpers for the event list control: search box, tab switching, top-panel
 * layout, row dragging, the hover tooltip and the periodic refresh. The refresh tick does most of
 * the work. It either reruns the active search or rebuilds ultraDataSourceEvents from the
 * calendar's appointments. It reuses existing data rows through m_eventDataRowCache and then
 * restores sorting, grouping, expansion, scroll position and the active row. Static state shared
 * across the partial class (m_calendarInfo, m_mainForm, the search string and field,
 * m_processingInProgress) is read here, and the rebuild is bracketed by AddCurrentProcessing and
 * RemoveCurrentProcessing. The event handlers catch exceptions and pass them to
 * ErrorHandler.DisplayError instead of letting them escape into the message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A control that displays a list of events
    /// </summary>
    public partial class ControlEventList : LocalizableControl
    {
        #region Variables

        // private static UltraCalendarInfo m_calendarInfo;  // declared in ControlEventList.SharedState.cs
        // private static FormMain m_mainForm;  // declared in ControlEventList.SharedState.cs
        // private static string m_searchStringEvents;  // declared in ControlEventList.SharedState.cs
        // private static string m_searchFieldEvents;  // declared in ControlEventList.SharedState.cs

        #endregion

        #region Methods

        private void ultraComboEditorTextSearchEvents_EditorButtonClick(
            object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The editor button acts as a clear/close button when search result tabs are open, and
            // as a jump to the grid when none are.
            try
            {
                if (ultraTabStripControlSearchResultsEvents.Tabs.Count > 0)
                {
                    // Tabs are closed from the last index down to zero, so closing one never
                    // shifts the index of a tab still to be closed.
                    for (int c = ultraTabStripControlSearchResultsEvents.Tabs.Count - 1; c >= 0; c--)
                    {
                        ultraTabStripControlSearchResultsEvents.Tabs[c].Close();
                    }
                    // The search text is cleared only when tabs were closed, leaving the box empty
                    // for the next search.
                    ultraComboEditorTextSearchEvents.Text = "";
                }
                else
                {
                    // With no search open, the button simply moves focus to the events grid.
                    ActiveControl = ultraGridEvents;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorTextSearchEvents_Leave(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only text starts no search, so tabbing out of an empty box leaves the
                // current results alone.
                if (ultraComboEditorTextSearchEvents.Text.Trim().Length > 0)
                {
                    // UpdateSearchItems gets the trimmed text, while RefreshEventSearchResults
                    // gets the text exactly as typed and searches across any text field.
                    UpdateSearchItems(ultraComboEditorTextSearchEvents.Text.Trim());
                    RefreshEventSearchResults(ultraComboEditorTextSearchEvents.Text, "Any text field");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // private static List<ProcessingInProgressInfo> m_processingInProgress;  // declared in ControlEventList.SharedState.cs

        private static void AddCurrentProcessing(System.Reflection.MethodBase method)
        {
            try
            {
                // Each call adds a new entry for the given method, so the same method registered
                // twice appears twice and needs two removals.
                ProcessingInProgressInfo processInfo = new ProcessingInProgressInfo();
                processInfo.MethodInfo = method;
                m_processingInProgress.Add(processInfo);
            }
            catch (Exception ex)
            {
                // The error is recorded with ErrorHandler.StackError and rethrown, so the caller's
                // own handler still sees the failure.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        private static void RemoveCurrentProcessing(System.Reflection.MethodBase method)
        {
            try
            {
                // Only the first entry whose MethodInfo matches is removed. The break leaves the
                // foreach right after Remove, so the enumerator is never advanced over the changed
                // list.
                foreach (ProcessingInProgressInfo info in m_processingInProgress)
                {
                    if (info.MethodInfo == method)
                    {
                        m_processingInProgress.Remove(info);
                        break;
                    }
                }
            }
            catch
            {
                // If anything goes wrong while removing, the whole shared list is emptied, so no
                // entry is left marking processing as in progress.
                m_processingInProgress.Clear();
            }
        }

        private void ultraTabControlMain_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            try
            {
                // The selected tab's key is saved as the list type in ProgramSettings before any
                // grid work, so it is kept even if row activation below throws.
                ProgramSettings.ViewListType = e.Tab.Key;
                string viewListType = e.Tab.Key;
                if (viewListType == "Events")
                { 
                    // On the Events tab, the grid's current row, or else its first row, is
                    // re-activated and selected. Its first child row is preferred when it has one.
                    if (ultraGridEvents.ActiveRow != null)
                    {
                        // ChildBands[0] is read without a count check, so this branch assumes the
                        // row has at least one child band whenever ChildBands is not null.
                        if (ultraGridEvents.ActiveRow.ChildBands != null &&
                            ultraGridEvents.ActiveRow.ChildBands[0].Rows.Count > 0)
                        {
                            UltraGridRow row = ultraGridEvents.ActiveRow;
                            row.ChildBands[0].Rows[0].Activate();
                            row.ChildBands[0].Rows[0].Selected = true;
                        }
                        else
                        {
                            UltraGridRow row = ultraGridEvents.ActiveRow;
                            // ActiveRow is set to null first so that the following Activate
                            // changes the active row from nothing to this row, instead of
                            // re-setting the row that is already active.
                            ultraGridEvents.ActiveRow = null;
                            row.Activate();
                            row.Selected = true;
                        }
                    }
                    else if (ultraGridEvents.Rows.Count > 0)
                    {
                        if (ultraGridEvents.Rows[0].ChildBands != null &&
                            ultraGridEvents.Rows[0].ChildBands[0].Rows.Count > 0)
                        {
                            ultraGridEvents.Rows[0].ChildBands[0].Rows[0].Activate();
                            ultraGridEvents.Rows[0].ChildBands[0].Rows[0].Selected = true;
                        }
                        else
                        {
                            ultraGridEvents.Rows[0].Activate();
                            ultraGridEvents.Rows[0].Selected = true;
                        }
                    }
                }
                // The top-panel layout is recomputed on every tab change, on whichever tab becomes
                // active.
                ControlEventList_Resize(this, e);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_BeforeRowCollapsed(object sender, CancelableRowEventArgs e)
        {
        }

        private void ControlEventList_Resize(object sender, EventArgs e)
        {
            try
            {
                // buttonHeight is the height of the top panel. It is 29 for one row of controls or
                // 52 for two rows, each scaled for screens above 96 DPI.
                int buttonHeight = 29;

                bool twoRows = false;
                int widthLeft = 0;

                if (ultraDropDownButtonColumnsEvents.Visible)
                {
                    // widthLeft is the strip from the column button's left edge to the panel's
                    // right edge. It is reserved only when that button is visible.
                    widthLeft += (panelEventsTop.Width - ultraDropDownButtonColumnsEvents.Left);
                }

                Control controlRight = null;
                // controlRight is the rightmost control of the date group used in the width test:
                // the end date combo, unless the range combo reads "All dates".
                if (ultraComboEditorShowRangeEvents.Value == null ||
                    ultraComboEditorShowRangeEvents.Value.ToString() != "All dates")
                {
                    controlRight = ultraCalendarComboEndDateEvents;
                }
                else
                {
                    controlRight = this.ultraComboEditorShowRangeEvents;
                }
                Control controlLeft = this.ultraComboEditorTextSearchEvents;
                Graphics graphics = CreateGraphics();
                // VSpace is the gap in pixels kept between the bottom of the date controls and the
                // bottom of the panel.
                int VSpace = Convert.ToInt32(3d);
                // When the date group, a 4px gap, the reserved right strip and the search box
                // don't fit in the panel width, the search box moves to a second row and the panel
                // grows. Example: controlRight.Right 420, widthLeft 30, search width 200, panel
                // 600 → 654 > 600, so twoRows is true.
                if ((controlRight.Right + 4 + widthLeft + controlLeft.Width) >
                    this.panelEventsTop.Width)
                {
                    twoRows = true;
                    if (graphics.DpiX > 96)
                    {
                        // At 144 DPI the scale is 1.5: buttonHeight = 52 × 1.5 = 78, and VSpace =
                        // 3 × 1.5 = 4.5. Convert.ToInt32 rounds halves to even, so VSpace becomes
                        // 4.
                        buttonHeight = Convert.ToInt32(52 * (graphics.DpiX / 96d));
                        VSpace = Convert.ToInt32(VSpace * (graphics.DpiY / 96d));
                    }
                    else
                    {
                        buttonHeight = 52;
                    }
                }
                else
                {
                    if (graphics.DpiX > 96)
                    {
                        // At 144 DPI the single-row height is 29 × 1.5 = 43.5, which
                        // Convert.ToInt32 rounds to the even 44.
                        buttonHeight = Convert.ToInt32(29 * (graphics.DpiX / 96d));
                        VSpace = Convert.ToInt32(VSpace * (graphics.DpiY / 96d));
                    }
                    else
                    {
                        buttonHeight = 29;
                    }
                }
                // The Graphics object is created only to read DpiX and DpiY, and is disposed once
                // both scale factors are taken.
                graphics.Dispose();

                panelEventsTop.Height = buttonHeight;
                // The range combo and both date combos are bottom-aligned, VSpace above the
                // panel's bottom edge. Example: buttonHeight 29, combo height 21, VSpace 3 gives
                // Top = 5. With two rows they sit on the lower row.
                ultraComboEditorShowRangeEvents.Top = buttonHeight - ultraComboEditorShowRangeEvents.Height - VSpace;
                ultraCalendarComboStartDateEvents.Top = buttonHeight - ultraCalendarComboStartDateEvents.Height - VSpace;
                ultraCalendarComboEndDateEvents.Top = buttonHeight - ultraCalendarComboEndDateEvents.Height - VSpace;

                // The date group is chained left to right with 2px gaps: label, range combo, start
                // date, "to" label, end date. Each Left depends on the Right set just before it,
                // so the order matters.
                ultraComboEditorShowRangeEvents.Left = ultraLabelDateRangeEvents.Right + 2;
                ultraCalendarComboStartDateEvents.Left = ultraComboEditorShowRangeEvents.Right + 2;
                ultraLabelToEvents.Left = ultraCalendarComboStartDateEvents.Right + 2;
                ultraCalendarComboEndDateEvents.Left = ultraLabelToEvents.Right + 2;

                if (twoRows)
                {
                    // On two rows the search box lines up with the date range label's left edge.
                    ultraComboEditorTextSearchEvents.Left = ultraLabelDateRangeEvents.Left;
                }
                else
                {
                    if (ColumnButtonVisible)
                    {
                        // On one row the search box sits 2px left of the column button, or 2px in
                        // from the control's right edge when ColumnButtonVisible is false.
                        ultraComboEditorTextSearchEvents.Left =
                            ultraDropDownButtonColumnsEvents.Left - ultraComboEditorTextSearchEvents.Width - 2;
                    }
                    else
                    {
                        ultraComboEditorTextSearchEvents.Left = Width - ultraComboEditorTextSearchEvents.Width - 2;
                    }
                }

                // Both labels are centred on the range combo's vertical midpoint. Example: combo
                // Top 5 and Bottom 26 give a midpoint of 15.5; a label height of 13 gives 15.5 −
                // 6.5 = 9.
                int labelHeight = Convert.ToInt32(Math.Round(
                    (ultraComboEditorShowRangeEvents.Top + ultraComboEditorShowRangeEvents.Bottom) / 2d -
                    ultraLabelDateRangeEvents.Height / 2d));
                ultraLabelDateRangeEvents.Top = labelHeight;
                ultraLabelToEvents.Top = labelHeight;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridEvents_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A drag starts only when rows are selected. The selected-rows collection itself
                // is the drag data, and Move is the only allowed effect.
                if (ultraGridEvents.Selected.Rows.Count > 0)
                {
                    ultraGridEvents.DoDragDrop(ultraGridEvents.Selected.Rows, DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // If the main form needs an invoke, the tick posts itself again via this control's
                // BeginInvoke and returns, and the real work runs on the UI thread.
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new timerRefresh_TickDelegate(timerRefresh_Tick), new object[] { sender, e });
                    return;
                }

                // No refresh happens while local processing is turned off or the main form is
                // being disposed. The timer is left running, so a later tick tries again.
                if (!FormMain.AllowLocalProcessing || m_mainForm.IsDisposing)
                {
                    return;
                }

                // The timer is stopped so that ticks don't overlap during a rebuild. Nothing in
                // this method starts it again.
                timerRefresh.Stop();

                Cursor.Current = Cursors.WaitCursor;

                // scrollLocation stays −1 unless it is captured below. −1 means "scroll the active
                // cell or row into view" rather than restoring a position.
                int scrollLocation = -1;
                int rowIndex = -1;
                if (ultraGridEvents.ActiveRow != null)
                {
                    // The active row is remembered by index, not by appointment. After the rebuild
                    // the same index is activated again, which may now hold a different event.
                    rowIndex = ultraGridEvents.ActiveRow.Index;
                }

                // While search result tabs are visible, the tick only reruns the stored search (if
                // its string is non-empty), and the main list is not rebuilt.
                if (ultraTabStripControlSearchResultsEvents.Tabs.VisibleTabsCount > 0)
                {
                    if (m_searchStringEvents.Length > 0)
                    {
                        RefreshEventSearchResults(m_searchStringEvents, m_searchFieldEvents);
                    }
                }
                else
                {
                    // Cached appointments no longer in the calendar are disposed before both
                    // caches are cleared. m_eventDataRowCache is then refilled during this pass.
                    foreach (Appointment event1 in m_eventGridRowCache.Keys)
                    {
                        if (!m_calendarInfo.Appointments.Contains(event1))
                        {
                            event1.Dispose();
                        }
                    }
                    m_eventDataRowCache.Clear();
                    m_eventGridRowCache.Clear();
                    // Clearing the active row keeps the grid from holding on to a row that the
                    // rebuild may remove.
                    ultraGridEvents.ActiveRow = null;


                    AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                    // m_clearSelections decides between dropping the calendar's selected
                    // appointments and keeping them. When they are kept, the current scroll
                    // position is saved and restored after the rebuild.
                    if (m_clearSelections)
                    {
                        m_calendarInfo.SelectedAppointments.Clear();
                    }
                    else
                    {
                        scrollLocation = ultraGridEvents.ActiveRowScrollRegion.ScrollPosition;
                    }

                    List<UltraGridRow> collapsedRows = new List<UltraGridRow>();

                    // Group rows are only recorded in OutlookGroupBy view. In any other view
                    // collapsedRows stays empty.
                    if (ultraGridEvents.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
                    {
                        GetExpandedHeaderRows(ultraGridEvents.Rows, ref collapsedRows);
                    }


                    m_format = ProgramSettings.ReminderDateTimeFormat;
                    string cultureID = "";
                    // The setting may carry a culture after ", ". Example: "dd/MM/yyyy HH:mm,
                    // en-GB" gives the culture "en-GB" and the format "dd/MM/yyyy HH:mm". Without
                    // ", " the format is used whole and m_culture keeps its previous value.
                    if (m_format.Contains(", "))
                    {
                        cultureID = m_format.Substring(m_format.IndexOf(", ") + 2);
                        m_format = m_format.Substring(0, m_format.IndexOf(", "));
                        m_culture = System.Globalization.CultureInfo.CreateSpecificCulture(cultureID);
                    }

                    // The range combo's text picks the mode: "All dates" lists the whole
                    // appointment collection, and any other value (or null) lists the chosen date
                    // range.
                    bool showAll = ultraComboEditorShowRangeEvents.Value != null &&
                        ultraComboEditorShowRangeEvents.Value.ToString() == "All dates";

                    Infragistics.Shared.SubObjectsCollectionBase eventsInRange = null;
                    if (showAll)
                    {
                        eventsInRange = m_calendarInfo.Appointments;
                    }
                    else
                    {
                        // Adding 86399 seconds to midnight of the end date gives 23:59:59 on that
                        // day, so events on the last day of the range are included. Example: end
                        // date 5 March gives 5 March 23:59:59. All owners are searched.
                        eventsInRange = m_calendarInfo.GetAppointmentsInRange(m_startDateEvents,
                            m_endDateEvents.Date.AddSeconds(86399), (Owner[])m_calendarInfo.Owners.All);
                    }

                    List<Appointment> referenceEvents = new List<Appointment>();

                    int nCount = ultraDataSourceEvents.Rows.Count;
                    // The cache is only looked up when the data source already had rows, since an
                    // empty source can have nothing to reuse.
                    bool lookup = nCount > 0;

                    // First pass: existing rows are walked from last to first, so removing a row
                    // never shifts the index of a row still to be visited.
                    for (int index = nCount - 1; index >= 0; index--)
                    {
                        UltraDataRow row = ultraDataSourceEvents.Rows[index];
                        Appointment event1 = (Appointment)row.GetCellValue(COL_OBJECT);
                        bool exists = false;

                        // A row survives only if its appointment is still in the calendar,
                        // visible, not disposed, has an owner and is in eventsInRange. A surviving
                        // row is cached so the second pass reuses it instead of adding a
                        // duplicate.
                        if (m_calendarInfo.Appointments.Contains(event1))
                        {
                            if (event1.Visible && !event1.Disposed && event1.Owner != null)
                            {
                                for (int c = 0; c < eventsInRange.Count; c++)
                                {
                                    // A failure while reading one item of the range skips that
                                    // item only, and the scan goes on.
                                    try
                                    {
                                        Appointment event2 = eventsInRange.GetItem(c) as Appointment;
                                        if (event2 == event1)
                                        {
                                            if (!m_eventDataRowCache.ContainsKey(event2))
                                            {
                                                m_eventDataRowCache.Add(event2, row);
                                            }
                                            exists = true;
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        if (!exists)
                        {
                            // An appointment that has left the calendar is disposed here. Its cell
                            // is then cleared and the row removed from the data source.
                            if (!m_calendarInfo.Appointments.Contains(event1))
                            {
                                event1.Dispose();
                            }
                            row.SetCellValue(COL_OBJECT, null);
                            ultraDataSourceEvents.Rows.Remove(row, false);
                        }
                    }

                    List<Appointment> missingEvents = new List<Appointment>();

                    if (showAll)
                    {
                        eventsInRange = m_calendarInfo.Appointments;
                    }
                    else
                    {
                        // The first range subset is disposed and a new one is fetched for the
                        // second pass, so the list uses a fresh query after the pruning.
                        if (eventsInRange is AppointmentsSubsetCollection)
                        {
                            ((AppointmentsSubsetCollection)eventsInRange).Dispose();
                        }
                        eventsInRange = m_calendarInfo.GetAppointmentsInRange(m_startDateEvents,
                            m_endDateEvents.Date.AddSeconds(86399), (Owner[])m_calendarInfo.Owners.All);
                    }

                    for (int c = 0; c < eventsInRange.Count; c++)
                    {
                        try
                        {
                            Appointment event1 = eventsInRange.GetItem(c) as Appointment;
                            bool add = false;
                            // An event is listed only if it is not m_excludeEvent, its Tag is
                            // SerializableEventData, it is visible, not disposed and has an owner.
                            if (event1 != m_excludeEvent &&
                                event1.Tag is SerializableEventData && event1.Visible && !event1.Disposed && event1.Owner != null)
                            {
                                // In "All dates" mode the list takes recurring roots, stand-alone
                                // events and variances that end after now. Any other appointment
                                // that belongs to a series is left out. In range mode, every event
                                // that passed the filter is added.
                                if (showAll)
                                {
                                    if (event1.IsRecurringAppointmentRoot)
                                    {
                                        add = true;
                                    }
                                    else if (event1.RecurringAppointmentRoot == null)
                                    {
                                        add = true;
                                    }
                                    else if ((event1.RecurringAppointmentRoot != null) &&
                                        event1.IsVariance && event1.EndDateTime > DateTime.Now)
                                    {
                                        add = true;
                                    }
                                }
                                else
                                {
                                    add = true;
                                }
                            }

                            if (add)
                            {
                                referenceEvents.Add(event1);

                                UltraDataRow dataRow = null;
                                // A row kept by the first pass is reused. Otherwise a new data row
                                // is added and cached, so each appointment gets at most one row.
                                if (lookup && m_eventDataRowCache.ContainsKey(event1))
                                {
                                    dataRow = m_eventDataRowCache[event1];
                                }

                                if (dataRow == null)
                                {
                                    dataRow = ultraDataSourceEvents.Rows.Add(false);

                                    dataRow.SetCellValue(COL_OBJECT, event1, false);
                                    if (!m_eventDataRowCache.ContainsKey(event1))
                                    {
                                        m_eventDataRowCache.Add(event1, dataRow);
                                    }
                                }
                                // Despite its name, missingEvents gets every listed event, reused
                                // or new, so each one has its row refreshed below.
                                missingEvents.Add(event1);

                                // For a series that started before today, the next occurrence on
                                // or after today is also listed, in "All dates" mode only. It is
                                // found by scanning a one-day window for that owner for a
                                // non-variance occurrence of this root.
                                if (showAll && event1.IsRecurringAppointmentRoot &&
                                    event1.Recurrence.RangeStartDate < DateTime.Today)
                                {
                                    DateTime? nextDate = event1.Recurrence.GetDateOfNextOccurrence(
                                        DateTime.Today);
                                    if (nextDate.HasValue)
                                    {
                                        Appointment nextEvent = null;

                                        // The temporary subset is disposed when the using block
                                        // ends. Only the first matching occurrence is taken, and
                                        // it is removed from the subset before the loop breaks.
                                        using (AppointmentsSubsetCollection tmpAppointments =
                                            m_calendarInfo.GetAppointmentsInRange(nextDate.Value.Date,
                                           nextDate.Value.AddDays(1), event1.Owner, true))
                                        {   
                                            for (int c2 = 0; c2 < tmpAppointments.Count; c2++)
                                            {
                                                try
                                                {
                                                    Appointment event3 = tmpAppointments[c2];

                                                    if (event3.RecurringAppointmentRoot == event1 && !event3.IsVariance &&
                                                        !event3.Disposed)
                                                    {
                                                        referenceEvents.Add(event3);
                                                        // dataRow is reset so that a row found for the root
                                                        // is never reused for the occurrence.
                                                        dataRow = null;

                                                        if (lookup && m_eventDataRowCache.ContainsKey(event3))
                                                        {
                                                            dataRow = m_eventDataRowCache[event3];
                                                        }
                                                        if (dataRow == null)
                                                        {
                                                            dataRow = ultraDataSourceEvents.Rows.Add(false);

                                                            dataRow.SetCellValue(COL_OBJECT, event3, false);
                                                            if (!m_eventDataRowCache.ContainsKey(event3))
                                                            {
                                                                m_eventDataRowCache.Add(event3, dataRow);
                                                            }
                                                        }
                                                        nextEvent = event3;

                                                        tmpAppointments.InternalRemove(event3);
                                                        break;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }

                                        if (nextEvent != null)
                                        {
                                            missingEvents.Add(nextEvent);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // expandedRows collects the values of group rows that were expanded before the
                    // rebuild. It is filled only when m_expandAll is false.
                    List<string> expandedRows = new List<string>();

                    RefreshEventRowCache();
                    // Each listed event has its data row refreshed from its EventData, found
                    // through the cache built above.
                    for (int c = 0; c < missingEvents.Count; c++)
                    {
                        Appointment event1 = missingEvents[c];

                        if (m_eventDataRowCache.ContainsKey(event1))
                        {
                            UltraDataRow dataRow = m_eventDataRowCache[event1];
                            EventData eventData = Utilities.GetEventData(event1);
                            RefreshEvent(event1, eventData, dataRow, false);
                        }
                    }

                    for (int c = 0; c < referenceEvents.Count; c++)
                    {
                        Appointment event2 = referenceEvents[c];
                        // Grid rows follow the appointment's Visible flag. This covers the extra
                        // occurrences too, which were added without a visibility check.
                        if (event2.Tag is SerializableEventData)
                        {
                            UltraGridRow gridRow = GetEventRow(event2);
                            if (gridRow != null)
                            {
                                gridRow.Hidden = !event2.Visible;
                            }
                        }
                    }

                    ultraGridEvents.DisplayLayout.RefreshFilters();

                    // When the first sort column is a group-by column, every sort column is saved,
                    // cleared and added again with the same key, direction and group-by flag, so
                    // the grid regroups the new rows. The second Add argument is the descending
                    // flag, hence !Ascending.
                    if (ultraGridEvents.Rows.Band.SortedColumns.Count > 0 &&
                        ultraGridEvents.Rows.Band.SortedColumns[0].IsGroupByColumn)
                    {
                        List<SortedColumnInfo> sortedColumns = new List<SortedColumnInfo>();
                        foreach (UltraGridColumn column in ultraGridEvents.Rows.Band.SortedColumns)
                        {
                            SortedColumnInfo sortedColumn = new SortedColumnInfo();
                            sortedColumn.Key = column.Key;
                            sortedColumn.Ascending = column.SortIndicator == SortIndicator.Ascending;
                            sortedColumn.GroupBy = column.IsGroupByColumn;
                            sortedColumns.Add(sortedColumn);
                        }

                        ultraGridEvents.Rows.Band.SortedColumns.Clear();
                        foreach (SortedColumnInfo column in sortedColumns)
                        {
                            ultraGridEvents.Rows.Band.SortedColumns.Add(column.Key, !column.Ascending, column.GroupBy);
                        }
                    }
                    else
                    {
                        // Without grouping, the Start column is marked as sorted ascending.
                        ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_START].SortIndicator = SortIndicator.Ascending;
                    }

                    RefreshEventRowAppearances();

                    // Only the range query returns a subset that must be disposed. In "All dates"
                    // mode eventsInRange is the calendar's own collection, and it is left as it
                    // is.
                    if (eventsInRange is AppointmentsSubsetCollection)
                    {
                        ((AppointmentsSubsetCollection)eventsInRange).Dispose();
                    }

                    // m_expandAll expands every row for this tick only. It is reset to false in
                    // the finally block.
                    if (m_expandAll)
                    {
                        ultraGridEvents.Rows.ExpandAll(true);
                    }
                    else
                    {
                        // Get previousely expanded group by rows
                        foreach (UltraGridRow gridRowCount in collapsedRows)
                        {
                            UltraGridGroupByRow groupRow = gridRowCount as UltraGridGroupByRow;
                            if (groupRow != null && groupRow.Value != null)
                            {
                                expandedRows.Add(groupRow.Value.ToString());
                            }
                        }

                        List<UltraGridRow> rows = new List<UltraGridRow>();
                        GetAllHeaderRows(ultraGridEvents.Rows, ref rows);

                        foreach (UltraGridRow row in rows)
                        {
                            UltraGridGroupByRow headerRow = row as UltraGridGroupByRow;
                            if (headerRow != null && headerRow.Value != null)
                            {
                                // On the first refresh (m_refreshed false) every group row is
                                // expanded. Later, only groups whose value text was expanded
                                // before are expanded, and all others are collapsed.
                                if (!m_refreshed || expandedRows.Contains(headerRow.Value.ToString()))
                                {
                                    row.Expanded = true;
                                }
                                else
                                {
                                    row.Expanded = false;
                                }
                            }
                        }
                    }
                    RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                }


                // Switching the scrollbars off and back to Automatic makes the grid lay out its
                // scrollbars again for the new set of rows.
                ultraGridEvents.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
                ultraGridEvents.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
                // The saved position is restored only when it was captured, which means selections
                // were kept. Otherwise the active cell, or else the active row, is scrolled into
                // view.
                if (scrollLocation != -1)
                {
                    ultraGridEvents.ActiveRowScrollRegion.ScrollPosition = scrollLocation;
                }
                else
                {
                    RowScrollRegion scrollRegion = ultraGridEvents.ActiveRowScrollRegion;
                    if (ultraGridEvents.ActiveCell != null)
                    {
                        scrollRegion.ScrollCellIntoView(ultraGridEvents.ActiveCell, ultraGridEvents.ActiveColScrollRegion);
                    }
                    else if (ultraGridEvents.ActiveRow != null)
                    {
                        scrollRegion.ScrollRowIntoView(ultraGridEvents.ActiveRow);
                    }
                }

                Cursor.Current = Cursors.Default;
                // ListRefreshed is raised with null event args after each completed tick, in
                // search mode too.
                ListRefreshed?.Invoke(this, null);
                // An index past the end of the rebuilt list is skipped, and no row is activated.
                if (rowIndex >= 0 && rowIndex < ultraGridEvents.Rows.Count)
                {
                    ultraGridEvents.ActiveRow = ultraGridEvents.Rows[rowIndex];
                }
                // From now on, group expansion follows the previously expanded rows instead of
                // expanding everything.
                m_refreshed = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                m_expandAll = false;
            }
        }

        private void timerTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                // The tooltip timer fires once per start. It is stopped and disabled before the
                // lookup, so a failure cannot make it repeat.
                timerTooltip.Stop();
                timerTooltip.Enabled = false;

                Point pt = Control.MousePosition;
                Point clientPt = ultraGridEvents.PointToClient(pt);
                Appointment event1 = null;
                UIElement element;

                // The grid element under the mouse is found from the pointer converted to grid
                // client coordinates.
                element = ultraGridEvents.DisplayLayout.UIElement.ElementFromPoint(clientPt);
                if (element != null)
                {
                    UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    UIElement rowsel = element.GetAncestor(typeof(RowSelectorUIElement));
                    UIElement header = element.GetAncestor(typeof(HeaderUIElement));
                    if (row != null)
                    {
                        // When the pointer is not over a row, or the cell holds no Appointment,
                        // event1 stays null. ShowTooltip is still called with null.
                        event1 = row.GetCellValue(COL_OBJECT) as Appointment;
                        // An appointment on the unassigned owner is looked up again through its
                        // UID and start and end times, and the cell is updated with the
                        // appointment that lookup returns, so later hovers use that one.
                        if (event1 != null && event1.Owner == m_calendarInfo.Owners.UnassignedOwner)
                        {
                            EventData event1Data = Utilities.GetEventData(event1);
                            if (event1Data != null)
                            {
                                event1 = Utilities.GetAppointment(m_calendarInfo, event1Data.UID,
                                    event1.StartDateTime, event1.EndDateTime);
                                row.Cells[COL_OBJECT].Value = event1;
                            }
                        }
                    }
                }

                m_mainForm.ShowTooltip(event1, this);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ControlEventList_Load(object sender, EventArgs e)
        {
            try
            {
                // The horizontal chain is set once on load. The resize handler later lays it out
                // again with its own spacing.
                UpdateControlPositions();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void UpdateControlPositions()
        {
            // The first two gaps are 4px and the rest 2px, while ControlEventList_Resize uses 2px
            // throughout, so the first resize shifts these controls slightly. Each Left depends on
            // the Right set before it.
            ultraComboEditorShowRangeEvents.Left = ultraLabelDateRangeEvents.Right + 4;
            ultraCalendarComboStartDateEvents.Left = ultraComboEditorShowRangeEvents.Right + 4;
            ultraLabelToEvents.Left = ultraCalendarComboStartDateEvents.Right + 2;
            ultraCalendarComboEndDateEvents.Left = ultraLabelToEvents.Right + 2;
        }

        #endregion
    }
}
