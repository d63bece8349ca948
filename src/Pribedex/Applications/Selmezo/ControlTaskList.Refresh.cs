/*
 * Fills and maintains the task grid. Rows live in an UltraDataSource whose object column holds
 * each Appointment, and the grid shows, groups and hides them. Rows arrive in one of two ways: a
 * flat list of tasks whose text matches a search, or a recursive walk of a TaskNode tree that
 * nests child tasks in child bands and filters them by the m_startDate to m_endDate range. Both
 * ways pass each row to the private RefreshTask, which writes its cells. m_taskDataRowCache maps a
 * task to its data row, so single-task refreshes and the tree walk reuse that row instead of
 * adding another. Full rebuilds are deferred through timerRefresh, RefreshGrouping rebuilds the
 * groups after values change, and UpdateCustomFields mirrors the user's custom task fields as
 * data-source columns.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using System.Reflection;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlTaskList : LocalizableControl
    {
        // private static UltraCalendarInfo m_calendarInfo;  // declared in ControlTaskList.SharedState.cs
        // private static FormMain m_mainForm;  // declared in ControlTaskList.SharedState.cs

        // private static string m_searchStringTasks;  // declared in ControlTaskList.TimersAndDispose.cs
        // private static string m_searchFieldTasks;  // declared in ControlTaskList.TimersAndDispose.cs
        public void RefreshTaskSearchResults(string searchString, string searchField)
        {
            try
            {
                // An empty search string does nothing at all: the rows, tabs and processing marker
                // stay as they were. A null string throws here, and the catch below logs the error
                // and rethrows it.
                if (searchString.Length > 0)
                {
                    // This processing marker is removed again at the end of the block or in the
                    // catch, so it does not stay set after the method returns or throws.
                    AddCurrentProcessing(MethodInfo.GetCurrentMethod());

                    // Old results are cleared before the new search is stored, so rows from an
                    // earlier search never mix with these.
                    ClearTasksRows();
                    // The term is lowercased once, and each subject and detail text is lowercased
                    // before Contains, so matching ignores case. For example, "Report" matches a
                    // subject of "Monthly REPORT".
                    m_searchStringTasks = searchString.ToLower();
                    m_searchFieldTasks = searchField;
                    List<Appointment> itemsSupported = m_mainForm.GetAllTasks();

                    ultraGridTasks.ActiveRow = null;
                    m_calendarInfo.SelectedAppointments.Clear();

                    ResetTasksFilter();

                    // The setting can carry a culture name after ", ". For "dd/MM/yyyy HH:mm,
                    // fr-FR", m_format becomes "dd/MM/yyyy HH:mm" and m_culture becomes fr-FR.
                    // Without ", " the format is used whole and m_culture keeps its earlier value.
                    // An unknown culture name throws from CreateSpecificCulture and ends the
                    // search through the catch.
                    m_format = ProgramSettings.ReminderDateTimeFormat;
                    // check for culture in format
                    string cultureName = "";
                    if (m_format.Contains(", "))
                    {
                        cultureName = m_format.Substring(m_format.IndexOf(", ") + 2);
                        m_format = m_format.Substring(0, m_format.IndexOf(", "));
                        m_culture = System.Globalization.CultureInfo.CreateSpecificCulture(cultureName);
                    }

                    foreach (Appointment task in itemsSupported)
                    {
                        // The excluded task never appears in the results, even when its text
                        // matches.
                        if (task != m_excludeTask)
                        {
                            TaskData taskData = Utilities.GetTaskData(task);

                            // filter logic goes here
                            bool match = false;
                            // The field name must equal one of these three strings exactly. Any
                            // other value leaves match false for every task, so the search adds no
                            // rows but still creates or selects its tab.
                            if (searchField == "Any text field")
                            {
                                if (task.Subject.ToLower().Contains(m_searchStringTasks) ||
                                    taskData.Details.ToLower().Contains(m_searchStringTasks))
                                {
                                    match = true;
                                }
                            }
                            else if (searchField == "Task")
                            {
                                if (task.Subject.ToLower().Contains(m_searchStringTasks))
                                {    
                                    match = true;
                                }
                            }
                            else if (searchField == "Details")
                            {
                                if (taskData.Details.ToLower().Contains(m_searchStringTasks))
                                {     
                                    match = true;
                                }
                            }

                            if (match)
                            {
                                // Search results are added flat to the top-level band. The
                                // Appointment itself goes into COL_OBJECT, where other methods
                                // here read it back to find the task behind a row.
                                Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow = ultraDataSourceTasks.Rows.Add();
                                dataRow.SetCellValue(COL_OBJECT, task, false);
                                dataRow.SetCellValue(COL_TYPE, "Task", false);
                                // If the task already has a cached row, that earlier row stays in
                                // the cache and this new row is not recorded.
                                if (!m_taskDataRowCache.ContainsKey(task))
                                {
                                    m_taskDataRowCache.Add(task, dataRow);
                                }

                                // false skips regrouping for each row; RefreshGrouping runs once
                                // after the loop instead, which avoids rebuilding the groups for
                                // every match.
                                RefreshTask(task, dataRow, false);
                            }
                        }
                    }
                    RefreshGrouping();

                    // Only the indicator on the Due column is set here; the results are shown as
                    // sorted ascending by due date.
                    ultraGridTasks.DisplayLayout.Bands[0].Columns["Due"].SortIndicator = SortIndicator.Ascending;

                    // The active cell takes priority over the active row when choosing what to
                    // scroll into view; if neither is set, nothing scrolls.
                    RowScrollRegion rs = ultraGridTasks.ActiveRowScrollRegion;
                    if (ultraGridTasks.ActiveCell != null)
                    {
                        rs.ScrollCellIntoView(ultraGridTasks.ActiveCell, ultraGridTasks.ActiveColScrollRegion);
                    }
                    else if (ultraGridTasks.ActiveRow != null)
                    {
                        rs.ScrollRowIntoView(ultraGridTasks.ActiveRow);
                    }

                    RefreshTaskRowAppearances();

                    // The type column is widened to its maximum width only when the search
                    // produced at least one row.
                    if (ultraDataSourceTasks.Rows.Count > 0)
                    {
                        ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_TYPE].Width = ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_TYPE].MaxWidth;
                    }

                    // Tabs are keyed by the lowercased search string, so "Report" and "report"
                    // share one tab. The caption keeps the casing of the search that first created
                    // the tab.
                    bool found = false;
                    foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in ultraTabStripControlSearchResultsTasks.Tabs)
                    {
                        if (tab.Key == searchString.ToLower())
                        {
                            found = true;
                            tab.Visible = true;
                            tab.Tag = null;
                            // The tab's Tag holds the field of the latest search for this string,
                            // replacing any earlier field.
                            tab.Tag = searchField;
                            ultraTabStripControlSearchResultsTasks.SelectedTab = tab;
                            break;
                        }
                    }

                    if (!found)
                    {
                        Infragistics.Win.UltraWinTabControl.UltraTab tab = ultraTabStripControlSearchResultsTasks.Tabs.Add(searchString.ToLower(), searchString);
                        tab.Tag = null;
                        tab.Tag = searchField;
                        ultraTabStripControlSearchResultsTasks.SelectedTab = tab;
                    }

                    // By this point a tab for the search has been found or added, so the search
                    // box's right button switches to the delete image.
                    if (ultraTabStripControlSearchResultsTasks.Tabs.Count > 0)
                    {
                        ultraComboEditorTextSearchTasks.ButtonsRight[0].Appearance.Image = Properties.Resources.delete_16;
                    }

                    // Runs after grouping and sorting, so it sees the final set of group-by rows
                    // built for these results.
                    HideEmptyGroups();

                    RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                }
            }
            catch (Exception ex)
            {
                // throw rethrows the original exception with its stack intact after the marker is
                // removed and the error is logged.
                RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                ErrorHandler.StackError(ex);
                throw;
            }
        }


        /// <summary>
        /// Walks the rows depth-first, descending only into group-by rows. Insert(0) stores them in
        /// reverse order of visiting. For group A holding subgroup A1, followed by group B, the
        /// visits are A, A1, B and the list is B, A1, A, so inner groups come before their parents.
        /// </summary>
        private void GetAllGroupByRows(RowsCollection rows, ref List<UltraGridGroupByRow> groupByRows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
                {
                    if (row is UltraGridGroupByRow)
                    {
                        UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)row;
                        groupByRows.Insert(0, groupByRow);
                        GetAllGroupByRows(groupByRow.Rows, ref groupByRows);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        private void HideEmptyGroups()
        {
            // Group-by rows exist only in OutlookGroupBy view, so the other view styles need no
            // work here.
            if (ultraGridTasks.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
            {
                List<UltraGridGroupByRow> groupByRows = new List<UltraGridGroupByRow>();
                // Because inner groups come first in this list, a parent is tested only after its
                // subgroups. A parent whose subgroups were all hidden earlier in this same loop is
                // then hidden too.
                GetAllGroupByRows(ultraGridTasks.Rows, ref groupByRows);
                foreach (UltraGridGroupByRow row in groupByRows)
                {
                    // Groups with no rows, and groups already hidden, are left untouched; only a
                    // group that has rows, all of them hidden, becomes hidden.
                    if (row.Rows.Count > 0 && !row.Hidden)
                    {
                        bool hide = true;
                        foreach (UltraGridRow rowTest in row.Rows)
                        {
                            if (!rowTest.Hidden)
                            {
                                hide = false;
                                break;
                            }
                        }
                        if (hide)
                        {
                            row.Hidden = true;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Rebuilds the task-to-grid-row map from scratch on each call, from the rows GetTaskRows
        /// collects. Rows without an Appointment in COL_OBJECT are skipped, and when two grid rows
        /// carry the same task only the first one is kept.
        /// </summary>
        private void RefreshTaskRowCache()
        {
            try
            {
                m_taskGridRowCache.Clear();
                List<UltraGridRow> rows = new List<UltraGridRow>();
                GetTaskRows(ultraGridTasks.Rows, ref rows);
                foreach (UltraGridRow row in rows)
                {
                    Appointment task = row.GetCellValue(COL_OBJECT) as Appointment;
                    if (task != null)
                    {
                        if (!m_taskGridRowCache.ContainsKey(task))
                        {
                            m_taskGridRowCache.Add(task, row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Only OutlookGroupBy view needs this step. The expanded group rows are recorded first,
        /// and the view style is then switched to Horizontal and back so the grid builds its groups
        /// again from the current cell values. The recorded rows are then set expanded again;
        /// without the recording step, the user's open groups could not be restored after the
        /// rebuild.
        /// </summary>
        private void RefreshGrouping()
        {
            try
            {
                if (this.ultraGridTasks.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
                {
                    List<UltraGridRow> expandedRows = new List<UltraGridRow>();
                    GetExpandedHeaderRows(ultraGridTasks.Rows, ref expandedRows);
                    
                    this.ultraGridTasks.DisplayLayout.ViewStyleBand = ViewStyleBand.Horizontal;
                    this.ultraGridTasks.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                    foreach (UltraGridRow row in expandedRows)
                    {
                        row.Expanded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Flattens data rows in pre-order: each row is followed by its whole subtree before the
        /// next sibling. With R1 holding C1 and C2, followed by R2, the list is R1, C1, C2, R2. A
        /// null root starts from the source's top-level rows, and the list passed in is appended
        /// to, never cleared.
        /// </summary>
        private void GetDataRows(UltraDataRow root, ref List<UltraDataRow> rows)
        {
            try
            {
                if (root == null)
                {
                    foreach (UltraDataRow row in ultraDataSourceTasks.Rows)
                    {
                        rows.Add(row);
                        if (row.GetChildRows(0).Count > 0)
                        {
                            GetDataRows(row, ref rows);
                        }
                    }
                }
                else
                {
                    foreach (UltraDataRow row in root.GetChildRows(0))
                    {
                        rows.Add(row);

                        // In nested bands the child band's existence is checked before asking for
                        // child rows. An ArgumentException is ignored, so that row's subtree is
                        // skipped while the walk goes on with its siblings.
                        try
                        {
                            if (row.Band.ChildBands.Count > 0)
                            {
                                if (row.GetChildRows(0).Count > 0)
                                {
                                    GetDataRows(row, ref rows);
                                }
                            }
                        }
                        catch (System.ArgumentException)
                        { }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Recursively adds the children of rootNode under rootRow, creating child bands when
        /// needed, and filters tasks by the date range. A null rootRow means the rows go into the
        /// top-level band.
        /// </summary>
        private void RefreshNode(TaskNode rootNode, UltraDataRow rootRow)
        {
            try
            {
                foreach (TaskNode node in rootNode.Children)
                {
                    try
                    {
                        // A node whose UID resolves to no appointment is skipped along with its
                        // whole subtree, because continue also bypasses the recursive call at the
                        // end. The excluded task loses its subtree in the same way.
                        Appointment task = Utilities.GetAppointmentFromId(node.UID);
                        if (task == null)
                        {
                            continue;
                        }

                        if (task != m_excludeTask)
                        {
                            TaskData taskData = Utilities.GetTaskData(task);

                            // A task is shown for "All dates". Otherwise it is shown when it is
                            // incomplete and due on or before the range start (overdue), when its
                            // start or its due date falls inside the range, or when it has no due
                            // date (year 1). For a range of 1 to 7 March, a task due 2 March
                            // qualifies by its due date, and an incomplete task due 20 February
                            // qualifies as overdue.
                            bool addRow = false;
                            if (ultraComboEditorShowRange.Value != null &&
                                ultraComboEditorShowRange.Value.ToString() == "All dates")
                            {
                                addRow = true;
                            }
                            else if (!taskData.Completed && task.EndDateTime.Date <= m_startDate)
                            {
                                addRow = true;
                            }
                            else if (task.StartDateTime.Date >= m_startDate && task.StartDateTime.Date <= m_endDate)
                            {
                                addRow = true;
                            }
                            else if (task.EndDateTime.Date >= m_startDate && task.EndDateTime.Date <= m_endDate)
                            {
                                addRow = true;
                            }
                            else if (task.EndDateTime.Year == 1)
                            {
                                addRow = true;
                            }

                            // Child rows go into the first child band of the parent row's band;
                            // InitializeBand creates that band the first time a parent gets
                            // children.
                            UltraDataBand band = null;
                            UltraDataRow dataRow = null;

                            if (addRow)
                            {
                                //First, check if child band collection needs to be created
                                if (rootRow != null)
                                {
                                    if (rootRow.Band.ChildBands.Count == 0)
                                    {
                                        band = InitializeBand(rootRow.Band);
                                    }
                                    else
                                    {
                                        band = rootRow.Band.ChildBands[0];
                                    }
                                }
                                else
                                {
                                    band = ultraDataSourceTasks.Band;
                                }

                                // A row already cached for the task is reused instead of adding a
                                // second row for it.
                                if (m_taskDataRowCache.ContainsKey(task))
                                {
                                    dataRow = m_taskDataRowCache[task];
                                }

                                if (dataRow == null && addRow)
                                {
                                    // A new row is created only when the task is visible, when
                                    // tasks are not shown in the calendar, or when the task has no
                                    // due date.
                                    if (task.Visible || !ProgramSettings.ShowTasksInCalendar || task.EndDateTime.Year == 1)
                                    {
                                        if (rootRow != null && band != null)
                                        {
                                            dataRow = rootRow.GetChildRows(band).Add();
                                        }
                                        else
                                        {
                                            dataRow = ultraDataSourceTasks.Rows.Add(false);
                                        }
                                        dataRow.SetCellValue(COL_OBJECT, task, false);
                                        dataRow.SetCellValue(COL_TYPE, "Task", false);
                                        // keep track of this row in the cache
                                        if (!m_taskDataRowCache.ContainsKey(task))
                                        {
                                            m_taskDataRowCache.Add(task, dataRow);
                                        }
                                    }
                                }

                                // Reused and new rows alike get their cells rewritten, without
                                // regrouping per row.
                                if (dataRow != null && addRow)
                                {
                                    RefreshTask(task, dataRow, false);
                                }
                            }
                            // Recurses even when this task got no row. dataRow is then null, so
                            // that task's children are added to the top-level band instead of
                            // being nested.
                            RefreshNode(node, dataRow);
                        }
                    }
                    catch (Exception)
                    { 
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
            
        }

        /// <summary>
        /// Restarting the timer postpones the rebuild, so several calls arriving within its
        /// interval lead to a single tick. The clearSelections value from the last call is the one
        /// used. Errors are logged but not rethrown.
        /// </summary>
        public void ForceRefreshTaskList(bool clearSelections)
        {
            try
            {
                m_clearSelections = clearSelections;
                timerRefresh.Stop();
                timerRefresh.Start();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
        }
        public void RefreshTaskList(bool clearSelections)
        {
            try
            {
                // Rebuilds the list at once, through the same code the delayed refresh runs.
                m_clearSelections = clearSelections;
                // Runs the tick handler synchronously; unlike the deferred path, errors are
                // rethrown to the caller after logging.
                timerRefresh_Tick(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        
        public void RefreshTask(Infragistics.Win.UltraWinSchedule.Appointment task)
        {
            try
            {
                // Only a task that already has a row is refreshed; a new task waits for the next
                // list refresh.
                if (task != null && m_taskDataRowCache.ContainsKey(task))
                {
                    // true regroups straight away, because a single edited task can move to
                    // another group.
                    RefreshTask(task, m_taskDataRowCache[task], true);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        /// <summary>
        /// Writes every display column of the row from the appointment and its TaskData. Completed
        /// overrides the task's current status, and the calendar column is empty when the task has
        /// no owner.
        /// </summary>
        private void RefreshTask(Infragistics.Win.UltraWinSchedule.Appointment task, Infragistics.Win.UltraWinDataSource.UltraDataRow row, bool refreshGrouping)
        {
            try
            {
                TaskData taskData = Utilities.GetTaskData(task);

                row.SetCellValue(COL_COMPLETED, taskData.Completed, false);
                row.SetCellValue(COL_TITLE, task.Subject, false);
                row.SetCellValue(COL_CALENDAR, task.Owner != null ? task.Owner.Name : "", false);
                // A date in year 1 means the task has no start or due date, so the cell stays
                // empty.
                if (task.StartDateTime.Year > 1)
                    row.SetCellValue(COL_START, new SortableDateTime(task.StartDateTime, task.AllDayEvent), false);
                else
                    row.SetCellValue(COL_START, null, false);
                if (task.EndDateTime.Year > 1)
                    row.SetCellValue(COL_DUE, new SortableDateTime(task.EndDateTime, task.AllDayEvent), false);
                else
                    row.SetCellValue(COL_DUE, null, false);
                // The raw due date is stored even when its year is 1, and such a date sorts ahead
                // of any real date.
                row.SetCellValue(COL_SORTABLEDATE, task.EndDateTime, false);
                row.SetCellValue(COL_STATUS, taskData.Completed ? SortableTaskStatus.Completed : SortableTaskStatus.Convert(taskData.CurrentStatus), false);
                row.SetCellValue(COL_PERCENT_COMPLETE, (double)taskData.PercentComplete, false);
                row.SetCellValue(COL_CATEGORY, Utilities.CategoriesToString(taskData.Categories), false);
                row.SetCellValue(COL_PRIORITY, m_mainForm.Priorities.GetPriority(taskData.Priority), false);
                row.SetCellValue(COL_DETAILS, taskData.Details, false);

                if (refreshGrouping)
                {
                    RefreshGrouping();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the column from this band and from every descendant band; a band lacking the key
        /// is simply passed over.
        /// </summary>
        private void RemoveColumnFromBand(UltraDataBand band, string key)
        {
            if (band.Columns.Exists(key))
            {
                band.Columns.Remove(key);
            }
            foreach (UltraDataBand childBand in band.ChildBands)
            {
                RemoveColumnFromBand(childBand, key);
            }
        }
        /// <summary>
        /// Maps the field type to a column type: text-like kinds become string, money, percent and
        /// numeric formulas become double, Integer becomes int, and date or time kinds become
        /// DateTime. Types not listed keep object. A band that already has the column is left
        /// unchanged, but the walk still goes on into its child bands. The column's Tag holds the
        /// field so custom columns can be told apart from built-in ones later.
        /// </summary>
        private void AddColumnToBand(UltraDataBand band, CustomField field)
        {
            Type dataType = typeof(object);
            switch (field.Type)
            {
                case CustomFieldTypeEnum.Text:
                case CustomFieldTypeEnum.RadioButtons:
                case CustomFieldTypeEnum.Checkboxes:
                case CustomFieldTypeEnum.DropDownList:
                case CustomFieldTypeEnum.FormulaString:
                    dataType = typeof(string);
                    break;
                case CustomFieldTypeEnum.Currency:
                case CustomFieldTypeEnum.Percent:
                case CustomFieldTypeEnum.FormulaNumber:
                    dataType = typeof(double);
                    break;
                case CustomFieldTypeEnum.Integer:
                    dataType = typeof(int);
                    break;
                case CustomFieldTypeEnum.Date:
                case CustomFieldTypeEnum.Time:
                case CustomFieldTypeEnum.FormulaDate:

                    dataType = typeof(DateTime);
                    break;
            }

            if (!band.Columns.Exists(field.UID))
            {
                //add new column
                UltraDataColumn column = band.Columns.Add(field.UID, dataType);
                column.Tag = field;
                column.DataType = dataType;
            }

            foreach (UltraDataBand childBand in band.ChildBands)
            {
                AddColumnToBand(childBand, field);
            }
        }
        /// <summary>
        /// Brings the data-source columns in line with the current custom task fields. It first
        /// removes columns whose field is gone, then adds columns for new fields, then updates
        /// caption, format and type for the rest. Only columns whose Tag is a CustomField are
        /// touched, so built-in columns survive every step.
        /// </summary>
        public void UpdateCustomFields()
        {
            try
            {
                List<string> keys = new List<string>();
                List<string> fieldsInGrid = new List<string>();

                foreach (CustomField field in m_mainForm.CustomFields.TaskFields.Fields)
                {
                    keys.Add(field.UID);
                }

                //Remove deleted custom fields from the source
                for (int i = ultraDataSourceTasks.Band.Columns.Count - 1; i >= 0; i--)
                {
                    UltraDataColumn column = ultraDataSourceTasks.Band.Columns[i];
                    if (column.Tag is CustomField)
                    {
                        if (!keys.Contains(column.Key))
                        {
                            RemoveColumnFromBand(ultraDataSourceTasks.Band, column.Key);
                        }
                    }
                }

                //Figure out what custom fields we already have in our source

                foreach (UltraDataColumn column in ultraDataSourceTasks.Band.Columns)
                {
                    if (column.Tag is CustomField)
                    {
                        fieldsInGrid.Add(column.Key);
                    }
                }

                //Now look at the tasks' custom field list
                //and add each column if it doesn't exist in the source, 
                //or update name and type if it does.
                foreach (CustomField field in m_mainForm.CustomFields.TaskFields.Fields)
                {
                    // Fields with no UID or no name get no column; such a field's column, if one
                    // exists, stays in place because its key is still listed in keys.
                    if (field.UID.Length == 0 || field.Name.Length == 0)
                    {
                        continue;
                    }
                    // A new field's grid column starts read-only with row-select on click, and is
                    // hidden unless its UID is in the saved list of visible columns.
                    if (!fieldsInGrid.Contains(field.UID))
                    {
                        AddColumnToBand(ultraDataSourceTasks.Band, field);

                        // grid
                        foreach (UltraGridBand gridBand in this.ultraGridTasks.DisplayLayout.Bands)
                        {
                            UltraGridColumn gridColumn = gridBand.Columns[field.UID];
                            if (gridColumn != null)
                            {
                                gridColumn.Header.Caption = field.Name;
                                gridColumn.Format = field.Format;
                                gridColumn.CellActivation = Activation.ActivateOnly;
                                gridColumn.CellClickAction = CellClickAction.RowSelect;
                                gridColumn.Hidden = !ProgramSettings.TaskListVisibleColumnNames.Contains(field.UID);
                            }
                        }

                        // A newly added column already has the right type, so the type check below
                        // is skipped for it.
                        continue;
                    }

                    foreach (UltraGridBand gridBand in this.ultraGridTasks.DisplayLayout.Bands)
                    {
                        UltraGridColumn gridColumn = gridBand.Columns[field.UID];
                        if (gridColumn != null)
                        {
                            gridColumn.Header.Caption = field.Name;
                            gridColumn.Format = field.Format;
                        }
                    }

                    // The same type mapping as in AddColumnToBand; an existing column whose field
                    // changed kind gets its type updated here.
                    Type dataType = typeof(object);
                    switch (field.Type)
                    {
                        case CustomFieldTypeEnum.Text:
                        case CustomFieldTypeEnum.RadioButtons:
                        case CustomFieldTypeEnum.Checkboxes:
                        case CustomFieldTypeEnum.DropDownList:
                        case CustomFieldTypeEnum.FormulaString:
                            dataType = typeof(string);
                            break;
                        case CustomFieldTypeEnum.Currency:
                        case CustomFieldTypeEnum.Percent:
                        case CustomFieldTypeEnum.FormulaNumber:
                            dataType = typeof(double);
                            break;
                        case CustomFieldTypeEnum.Integer:
                            dataType = typeof(int);
                            break;
                        case CustomFieldTypeEnum.Date:
                        case CustomFieldTypeEnum.Time:
                        case CustomFieldTypeEnum.FormulaDate:
                            dataType = typeof(DateTime);
                            break;
                    }

                    foreach (UltraDataColumn column in ultraDataSourceTasks.Band.Columns)
                    {
                        // Tags are compared by reference, so only a column whose Tag is this very
                        // field object is updated.
                        if (column.Tag == field)
                        {
                            if (column.DataType != dataType)
                            {
                                // If the source rejects the new type, for example when it cannot
                                // convert the values already stored, the column falls back to
                                // object so it can still hold them.
                                try
                                {
                                    column.DataType = dataType;
                                }
                                catch
                                {
                                    column.DataType = typeof(object);
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
            return;
        }

        /// <summary>
        /// Removes rows whose task has become unassigned, has no owner, or was disposed or removed.
        /// Only top-level rows of the source are examined, walking backwards so removals do not
        /// shift the rows still to be visited. COL_OBJECT is cleared before each row is removed.
        /// Errors are shown to the user rather than rethrown.
        /// </summary>
        public void ProcessAppointmentRemoval()
        {
            if (ProcessEvents)
            {
                try
                {
                    for (int i = ultraDataSourceTasks.Rows.Count - 1; i >= 0; i--)
                    {
                        UltraDataRow row = ultraDataSourceTasks.Rows[i];
                        Appointment task = (Appointment)row.GetCellValue(COL_OBJECT);
                        if (task.Owner == m_calendarInfo.Owners.UnassignedOwner ||
                            task.Owner == null ||
                            task.Disposed ||
                            task.IsRemoved)
                        {
                            row.SetCellValue(COL_OBJECT, null);
                            ultraDataSourceTasks.Rows.Remove(row);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                }
            }
        }


        /// <summary>
        /// Hides or shows existing grid rows instead of rebuilding the list.
        /// </summary>
        public void UpdateVisibleTaskRows()
        {
            try
            {
                if (m_calendarInfo != null)
                {
                    if (this.ultraGridTasks.Rows != null)
                    {
                        if (ProcessEvents)
                        {
                            List<UltraDataRow> rowsToRemove = new List<UltraDataRow>();
                            List<UltraGridRow> rows = new List<UltraGridRow>();
                            GetTaskRows(this.ultraGridTasks.Rows, ref rows);
                            foreach (UltraGridRow row in rows)
                            {
                                Appointment task = (Appointment)row.GetCellValue(COL_OBJECT);
                                TaskData taskData = Utilities.GetTaskData(task);
                                // hide completed task rows

                                if (!ProgramSettings.ShowTasksInCalendar || task.StartDateTime.Year == 1)
                                {
                                    if (ProgramSettings.HideCompletedTasks)
                                    {
                                        row.Hidden = taskData.Completed || !task.Owner.Visible;
                                    }
                                    else
                                    {
                                        row.Hidden = !task.Owner.Visible;
                                    }
                                }
                                else
                                {
                                    // When completed tasks are hidden, only the completed flag and
                                    // the task's visibility decide, and the date range is not
                                    // applied.
                                    if (ProgramSettings.HideCompletedTasks)
                                    {
                                        row.Hidden = taskData.Completed || !task.Visible;
                                    }
                                    else
                                    {
                                        // Same date-range test as in RefreshNode, so a shown row
                                        // also has to pass it.
                                        bool addRow = false;
                                        if (ultraComboEditorShowRange.Value != null &&
                                            ultraComboEditorShowRange.Value.ToString() == "All dates")
                                        {
                                            addRow = true;
                                        }
                                        else if (!taskData.Completed && task.EndDateTime.Date <= m_startDate)
                                        {
                                            addRow = true;
                                        }
                                        else if (task.StartDateTime.Date >= m_startDate && task.StartDateTime.Date <= m_endDate)
                                        {
                                            addRow = true;
                                        }
                                        else if (task.EndDateTime.Date >= m_startDate && task.EndDateTime.Date <= m_endDate)
                                        {
                                            addRow = true;
                                        }
                                        else if (task.EndDateTime.Year == 1)
                                        {
                                            addRow = true;
                                        }
                                        row.Hidden = !addRow || !task.Visible;
                                    }
                                }
                               
                                // Appearance is refreshed only for rows that stay visible.
                                if (!row.Hidden)
                                {
                                   RefreshRowAppearance(row);
                                }
                                else
                                {
                                    if (m_taskDataRowCache.ContainsKey(task))
                                    {
                                        rowsToRemove.Add(m_taskDataRowCache[task]);
                                    }
                                }
                            }
                        }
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
        /// Records a non-empty search in the saved recent-search list, ignoring text already in it,
        /// and then refills the drop-down. Empty text only refills the drop-down.
        /// </summary>
        private void UpdateSearchItems(string searchText)
        {
            try
            {
                if (searchText.Length > 0)
                {
                    if (ProgramSettings.RecentSearchStrings == null)
                    {
                        ProgramSettings.RecentSearchStrings = new System.Collections.Specialized.StringCollection();
                    }
                    if (!ProgramSettings.RecentSearchStrings.Contains(searchText))
                    {
                        // The oldest entry is dropped only when more than 50 are stored. With 51
                        // entries, one is removed and one added, so the list holds at most 51
                        // entries.
                        if (ProgramSettings.RecentSearchStrings.Count > 50)
                        {
                            ProgramSettings.RecentSearchStrings.RemoveAt(0);
                        }
                        ProgramSettings.RecentSearchStrings.Add(searchText);
                    }
                }

                ultraComboEditorTextSearchTasks.Items.Clear();
                System.Collections.Specialized.StringCollection col = ProgramSettings.RecentSearchStrings;
                if (col != null && col.Count > 0)
                {
                    // Walks backwards, so the newest search is listed first in the drop-down.
                    for (int i = col.Count - 1; i >= 0; i--)
                    {
                        string item = col[i];
                        ultraComboEditorTextSearchTasks.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        private void UpdateStatusBar()
        {
            try
            {
                // count is null when there is no selection object, so the bar is hidden in that
                // case.
                int? count = ultraGridTasks.Selected?.Rows?.Count;
                // The bar appears only when two or more rows are selected; with one or none it is
                // hidden and its text cleared.
                if (count.HasValue && count.Value > 1)
                {
                    ultraStatusBar.Visible = true;
                    ultraStatusBar.Panels[STATUS_SELECTED].Text = string.Format(SR.GetString("SELECTED_N_TASKS"), count);
                }
                else
                {
                    ultraStatusBar.Visible = false;
                    ultraStatusBar.Panels[STATUS_SELECTED].Text = "";
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            return;
        }

        public void DeleteTasks(List<Appointment> tasks)
        {
            try
            {
                // The main window asks for confirmation and removes the tasks from the calendar.
                m_mainForm.DeleteEvents(tasks.ToArray(), true, true);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }


        private void calendarInfo_AfterSelectedDateRangeChange(object sender, EventArgs e)
        {
            try
            {
                // Only the "The selected dates" range follows the calendar's selection.
                if (ultraComboEditorShowRange.Value != null && ultraComboEditorShowRange.Value.ToString() == "The selected dates")
                {
                    ProcessDateChange();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        public void ProcessDateChange()
        {
            // Recomputes the range before scheduling the deferred rebuild; selections are kept,
            // and rapid date changes lead to a single refresh.
            UpdateDateRange();
            ForceRefreshTaskList(false);
        }

        private void ultraGridTasks_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // Double-clicks are ignored while a cell is in edit mode, so a double-click during
                // editing does not open the editor.
                if (ultraGridTasks.ActiveCell == null || !ultraGridTasks.ActiveCell.IsInEditMode)
                {
                    // Rows without an Appointment in COL_OBJECT do nothing on double-click.
                    Appointment task = e.Row.GetCellValue(COL_OBJECT) as Appointment;
                    if (task != null)
                    {
                        if (m_openOnDoubleClick)
                        {
                            // The editor is modal and is disposed when it closes. The
                            // DoubleClickTask event below fires whether or not the editor was
                            // opened, and it passes null event arguments.
                            using (FormTask editor = new FormTask(m_mainForm, task, true))
                            {
                                editor.ShowDialog(this);
                            }
                        }

                        if (DoubleClickTask != null)
                            DoubleClickTask(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

    }
}
