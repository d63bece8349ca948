/*
 * Shows calendar task appointments in a grouped Infragistics grid bound to an UltraDataSource:
 * either the whole task tree without completed tasks, or only the subtasks below a root task.
 * Calendar events (appointment added, removed or changed) put tasks in a queue and restart a
 * one-second timer. The timer tick either drains the queue through RefreshTask or, on its first
 * run with nothing queued, builds the whole list from a TaskRoot through RefreshNode. Two
 * dictionaries keyed by task UID map tasks to their data rows and grid rows, and the code that
 * adds, moves or removes rows updates them. Each row takes its task's appearance, and
 * RefreshGrouping regroups the rows after status changes while keeping collapsed groups and the
 * scroll position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;  
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlTasks : LocalizableControl
    {
        /// <summary>
        /// Static, so one flag is shared by every ControlTasks instance: setting ProcessEvents to
        /// false on one of them turns off RefreshGrouping and RefreshList on all of them.
        /// ForceRefreshTaskList does not check it.
        /// </summary>
        private static bool m_processEvents = true;

        /// <summary>
        /// Keys used by both the grid columns and the data-source columns built in
        /// InitializeComponent, and for every cell read and write here. InitializeBand copies
        /// columns into each subtask band under these same keys. COL_OBJECT is a hidden column that
        /// holds the Appointment itself and is the only link from a row back to its task.
        /// </summary>
        private const string COL_COMPLETED = "Completed";
        private const string COL_TASK = "Task";
        private const string COL_DUE = "Due";
        private const string COL_STATUS = "Status";
        private const string COL_OBJECT = "Object";

        // The root task of a hierarchy of tasks that are displayed in this control.
        // If set to 'null' (default), all tasks in the calendar that have not
        // been marked as completed, are displayed.  If set to a task instance, then
        // this control is used as a subtask list for that specific task.
        private Infragistics.Win.UltraWinSchedule.Appointment m_rootTask = null; // default - show entire calendar
        /// <summary>
        /// Suffix for the key of the next child band. It starts at 1, so the first band
        /// InitializeBand creates is "Subtasks 1" and the next is "Subtasks 2". The value only
        /// grows, so no key is used twice.
        /// </summary>
        private int m_subtaskBandIndex = 1;
        /// <summary>
        /// Read by RefreshRowAppearance, where it turns a white task background into a reset row
        /// appearance and black task text into white text.
        /// </summary>
        private bool m_whiteIsTransparent = false;
        /// <summary>
        /// Set by the first timer tick that finds the queue empty, which is the tick that builds
        /// the full list from the task tree. Nothing here resets it, so the full build runs once
        /// per control and later ticks only apply queued changes.
        /// </summary>
        private bool m_initialized = false;

        /// <summary>
        /// Static property over the shared flag above; it affects all instances at once.
        /// </summary>
        public static bool ProcessEvents
        {
            get { return m_processEvents; }
            set { m_processEvents = value; }
        }

        /// <summary>
        /// Raised with null event data each time a grid cell becomes active; a handler reads
        /// SelectedTask to learn which task that is.
        /// </summary>
        public event EventHandler AfterSelectChanged;

        // Used to map appointments to data rows - needed when partial
        // trees are buit (i.e. when a non-null RootTask is specified).
        private Dictionary<string, UltraDataRow> m_taskDataRowCache = new Dictionary<string, UltraDataRow>();

        // Used to map appointments to ui grid rows - needed when partial
        // trees are buit (i.e. when a non-null RootTask is specified).
        private Dictionary<string, UltraGridRow> m_taskGridRowCache = new Dictionary<string, UltraGridRow>();

        /// <summary>
        /// Appointments waiting for the next timer tick. The calendar handlers add to it, and
        /// timerRefresh_Tick processes it and then clears it.
        /// </summary>
        private List<Appointment> m_appointmentsToRefresh = new List<Appointment>();

        /// <summary>
        /// Plain flag with no side effect of its own; it takes effect the next time
        /// RefreshRowAppearance runs for a row.
        /// </summary>
        public bool WhiteIsTransparent
		{
			get { return m_whiteIsTransparent; }
			set { m_whiteIsTransparent = value; }
		}

        public string StyleLibraryName
        {
            set
            {
                // The style library goes to the grid and to the check and text editors that the
                // grid uses for the Completed and Task cells.
                ultraGridTasks.StyleLibraryName = value;
                ultraCheckEditorCompleted.StyleLibraryName = value;
                ultraTextEditorTask.StyleLibraryName = value;

                // After the style change, every task row at every depth gets its task's appearance
                // applied again.
                this.RefreshTaskRowAppearances();
            }
        }

        // Returns a reference to the currently Selected task
        public Infragistics.Win.UltraWinSchedule.Appointment SelectedTask
        {
            get
            {
                Infragistics.Win.UltraWinSchedule.Appointment result = null;

                // The active row may be a group-by row or the add row. The column check and the
                // as-cast make the result null for anything that is not a task row, so callers
                // must handle null.
                if (ultraGridTasks.ActiveRow != null &&
                    ultraGridTasks.ActiveRow.Band.Columns.Exists(COL_OBJECT))
                {
                    result = ultraGridTasks.ActiveRow.GetCellValue(COL_OBJECT) as Appointment;
                }

                return result;
            }
        }

        // The root task of a hierarchy of tasks that are displayed in this control.
        // If set to 'null' (default), all tasks in the calendar that have not
        // been marked as completed, are displayed.  If set to a task instance, then
        // this control is used as a subtask list for that specific task.
        public Infragistics.Win.UltraWinSchedule.Appointment RootTask
        {
            get
            {
                return m_rootTask;
            }
            set
            {
                // Only stores the value. The full list is built from it on the first timer tick,
                // so it needs to be set before that tick. CalendarInfo_CalendarInfoChanged and
                // RefreshTask read it at once.
                m_rootTask = value;
            }
        }

        // Number of tasks in the list
        public int RowCount
        {
            get
            {
                // Counts the top-level data-source rows only; subtask rows held in child bands are
                // not included.
                return this.ultraDataSourceTasks.Rows.Count;
            }
        }

        public ControlTasks()
        {
            this.InitializeComponent();

            InitializeStrings();

            // The handlers are hooked only when the main form and its calendar already exist. A
            // control created earlier never receives calendar changes. Dispose removes these same
            // handlers again.
            if (Utilities.MainForm != null &&
                Utilities.MainForm.CalendarInfo != null)
            {
                Utilities.MainForm.CalendarInfo.CalendarInfoChanged +=
                    new CalendarInfoChangedEventHandler(this.CalendarInfo_CalendarInfoChanged);
                Utilities.MainForm.CalendarInfo.AfterAppointmentRemoved +=
                    new EventHandler(this.CalendarInfo_AfterAppointmentRemoved);
                Utilities.MainForm.CalendarInfo.AfterAppointmentAdded +=
                    new AppointmentEventHandler(this.CalendarInfo_AfterAppointmentAdded);
            }
        }

        override protected void InitializeStrings()
		{
			if (SR.IsInitialized)
				return;
		}

        public void AutosizeColumns()
        {
        }

        /// <summary>
        /// Regroups the grid rows so that a task whose status changed moves to its new group.
        /// Switching ViewStyleBand to Vertical and back to OutlookGroupBy rebuilds the group-by
        /// rows, which loses their expansion state and the scroll position, so both are saved first
        /// and restored afterwards.
        /// </summary>
        public void RefreshGrouping()
        {
            try
            {
                if (m_processEvents)
                {
                    // The scroll position of the active scroll region is saved here and written
                    // back as the last step.
                    int pos = ultraGridTasks.ActiveRowScrollRegion.ScrollPosition;
                    List<String> toCollapse = new List<string>();

                    foreach (UltraGridRow groupRow in
                        ultraGridTasks.Rows)
                    {
                        // Group rows start expanded (GroupByRowInitialExpansionState) and take
                        // their description from the grouped value (mask "[value]"), so only the
                        // collapsed ones are recorded, by their description text.
                        if (groupRow.IsExpandable &&
                            !groupRow.IsExpanded)
                        {
                            toCollapse.Add(groupRow.Description);
                        }
                    }

                    ultraGridTasks.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    ultraGridTasks.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

                    // Each saved description collapses the first group row with the same text
                    // after regrouping. A group that was collapsed before is collapsed again,
                    // while a group that did not exist before starts expanded.
                    foreach (String description in toCollapse)
                    {
                        foreach (UltraGridRow groupRow in
                            ultraGridTasks.Rows)
                        {
                            if (groupRow.Description == description)
                            {
                                groupRow.Expanded = false;
                                break;
                            }
                        }
                    }

                    ultraGridTasks.ActiveRowScrollRegion.ScrollPosition = pos;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Debounces refreshes. Restarting the timer (Interval 1000 in InitializeComponent) pushes
        /// the next tick back on each call, so a burst of calendar changes is handled by one tick
        /// about a second after the last call.
        /// </summary>
        public void RefreshList()
        {
            try
            {
                if (m_processEvents)
                {
                    timerRefresh.Stop();
                    timerRefresh.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        public void ClearTasksRows()
        {
            // Both caches are cleared together with the rows, so that no cached UID is left
            // pointing at a row that is gone.
            this.ultraDataSourceTasks.Rows.Clear();
            this.m_taskDataRowCache.Clear();
            this.m_taskGridRowCache.Clear();
        }

        /// <summary>
        /// Finds the grid row that shows an appointment. It first looks up the task UID in the
        /// grid-row cache. Otherwise it lists every task row through GetTaskRows and compares each
        /// row's COL_OBJECT value to the appointment, and caches the row it finds. Returns null
        /// when no row shows the appointment.
        /// </summary>
        private UltraGridRow GetTaskRow(Appointment appointment)
        {
            UltraGridRow result = null;

            try
            {
                TaskData taskData = Utilities.GetTaskData(appointment);

                if (m_taskGridRowCache.ContainsKey(taskData.UID))
                {
                    result = m_taskGridRowCache[taskData.UID];
                }
                else if (ultraGridTasks.Rows != null)
                {
                    List<UltraGridRow> taskRows = new List<UltraGridRow>();
                    this.GetTaskRows(ultraGridTasks.Rows, ref taskRows);
                    foreach (UltraGridRow taskRow in taskRows)
                    {
                        // == on object-typed values compares references, so only a row that holds
                        // this very Appointment instance matches.
                        if (taskRow.GetCellValue(COL_OBJECT) == appointment)
                        {
                            result = taskRow;
                            m_taskGridRowCache.Add(taskData.UID, taskRow);

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Collects every row that is not a group-by row, from rows and from all child bands below
        /// them. Each row's child bands are walked before the row itself is added, so descendants
        /// come before their parent: a task A with subtask B yields B, then A. The list is filled
        /// through the ref parameter.
        /// </summary>
        private void GetTaskRows(RowsCollection rows, ref List<UltraGridRow> taskRows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
                {
                    if (row.ChildBands != null &&
                        row.ChildBands.Count > 0)
                    {
                        foreach (UltraGridChildBand childBand in row.ChildBands)
                        {
                            this.GetTaskRows(childBand.Rows, ref taskRows);
                        }
                    }

                    // Group-by rows hold no task and are left out.
                    if ((row is UltraGridGroupByRow) == false)
                    {
                        taskRows.Add(row);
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
        /// Rebuilds the grid-row cache from scratch by walking all task rows. Rows without an
        /// Appointment are skipped, and when two rows share a UID the first one found is kept.
        /// </summary>
        private void RefreshTaskRowCache()
        {
            try
            {
                m_taskGridRowCache.Clear();
                List<UltraGridRow> taskRows = new List<UltraGridRow>();
                this.GetTaskRows(ultraGridTasks.Rows, ref taskRows);

                foreach (UltraGridRow taskRow in taskRows)
                {
                    Appointment appointment = taskRow.GetCellValue(COL_OBJECT) as Appointment;

                    if (appointment != null)
                    {
                        TaskData taskData = Utilities.GetTaskData(appointment);

                        if (m_taskGridRowCache.ContainsKey(taskData.UID) == false)
                        {
                            m_taskGridRowCache.Add(taskData.UID, taskRow);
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
        /// Builds data rows for the tree below rootNode, depth first. Each child node that is not
        /// complete gets a row in the band under rootRow, or a top-level row when rootRow is null.
        /// RefreshTask then fills the row's cells, and the node's own children are added beneath
        /// it. A completed node is skipped together with all of its subtasks. Any exception ends
        /// the walk without a report, and the rows built up to that point stay.
        /// </summary>
        private void RefreshNode(TaskNode rootNode, UltraDataRow rootRow)
        {
            try
            {
                if (rootNode != null)
                {
                    foreach (TaskNode node in rootNode.Children)
                    {
                        if (!node.Complete)
                        {
                            UltraDataBand band = null;

                            // Every level of the tree uses the first child band of its parent's
                            // band, so all rows at one nesting depth share one band. The first
                            // time a depth is reached, InitializeBand creates that band.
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
                                // Root band
                                band = this.ultraDataSourceTasks.Band;
                            }

                            // Node UIDs are resolved back to appointments. A node whose
                            // appointment is not found gets no row, and neither do its subtasks.
                            Appointment task = Utilities.GetAppointmentFromId(node.UID);
                            if (task != null)
                            {
                                TaskData taskData = Utilities.GetTaskData(task);

                                UltraDataRow taskRow = null;

                                // A row already cached for this UID is reused, so running the walk
                                // again does not add duplicate rows.
                                if (m_taskDataRowCache.ContainsKey(taskData.UID))
                                {
                                    taskRow = m_taskDataRowCache[taskData.UID];
                                }

                                if (taskRow == null)
                                {
                                    // When InitializeBand fails it returns null, and the row is
                                    // then added at top level instead of under rootRow.
                                    if (rootRow != null && band != null)
                                    {
                                        taskRow = rootRow.GetChildRows(band).Add();
                                    }
                                    else
                                    {
                                        taskRow = this.ultraDataSourceTasks.Rows.Add(false);
                                    }

                                    taskRow.SetCellValue(COL_OBJECT, task, false);

                                    if (!m_taskDataRowCache.ContainsKey(taskData.UID))
                                    {
                                        m_taskDataRowCache.Add(taskData.UID, taskRow);
                                    }
                                }

                                // RefreshTask receives a non-null row here, so it takes the update
                                // path and writes only the cells whose values differ.
                                this.RefreshTask(task, taskRow);

                                this.RefreshNode(node, taskRow);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a child band under parentBand with a new "Subtasks N" key and the same column keys
        /// and data types as the top band. The grid, which is bound to the data source, then has a
        /// layout band under that key. That layout band gets no headers and no add row, and it
        /// takes the top band's widths, hidden flags, editors, activation, click action and input
        /// mask, so subtask rows look and edit like top-level rows.
        /// </summary>
        private UltraDataBand InitializeBand(UltraDataBand parentBand)
        {
            UltraDataBand band = null;

            try
            {
                string key = "Subtasks " + m_subtaskBandIndex;

                band = parentBand.ChildBands.Add(key);
                m_subtaskBandIndex++;

                foreach (UltraDataColumn column in ultraDataSourceTasks.Band.Columns)
                {
                    band.Columns.Add(column.Key, column.DataType);
                }

                // The layout band is looked up by the new key. If it is missing, the exception
                // goes to ErrorHandler.DisplayError and the data band is returned without these
                // layout settings.
                ultraGridTasks.DisplayLayout.Bands[key].HeaderVisible = false;
                ultraGridTasks.DisplayLayout.Bands[key].ColHeadersVisible = false;
                ultraGridTasks.DisplayLayout.Bands[key].Override.AllowAddNew = AllowAddNew.No;

                // Setup layout based on control (hidden and editor control, mors importantly)

                foreach (UltraGridColumn column in ultraGridTasks.DisplayLayout.Bands[0].Columns)
                {
                    // Only columns that exist in both layout bands are copied.
                    if (ultraGridTasks.DisplayLayout.Bands[key].Columns.Exists(column.Key))
                    {
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].Hidden = column.Hidden;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].MinWidth = column.MinWidth;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].MaxWidth = column.MaxWidth;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].Width = column.Width;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].EditorComponent = column.EditorComponent;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].CellActivation = column.CellActivation;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].CellClickAction = column.CellClickAction;
                        ultraGridTasks.DisplayLayout.Bands[key].Columns[column.Key].MaskInput = column.MaskInput;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

            return band;
        }

        /// <summary>
        /// Applies each task's appearance again to every task row at any depth, using the rows that
        /// GetTaskRows finds.
        /// </summary>
        public void RefreshTaskRowAppearances()
        {
            try
            {
                if (this.ultraGridTasks != null &&
                    this.ultraGridTasks.Rows != null)
                {
                    List<UltraGridRow> taskRows = new List<UltraGridRow>();
                    this.GetTaskRows(ultraGridTasks.Rows, ref taskRows);

                    foreach (UltraGridRow taskRow in taskRows)
                    {
                        this.RefreshRowAppearance(taskRow);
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
        /// Makes a grid row look like its task. The task's appearance is applied only when the
        /// alpha values differ or Utilities.AppearancesAreDifferent reports a difference, so rows
        /// are not reassigned on every refresh. The row border then follows the calendar view
        /// setting. Rows without an Appointment, such as the add row, are left as they are.
        /// </summary>
        private void RefreshRowAppearance(UltraGridRow row)
        {
            try
            {
                Appointment task = null;

                if (row == null)
                {
                    return;
                }

                task = row.GetCellValue(COL_OBJECT) as Appointment;

                if (task != null)
                {
                    if (task.Appearance.BackColorAlpha != row.Appearance.BackColorAlpha ||
                        task.Appearance.AlphaLevel != row.Appearance.AlphaLevel ||
                        Utilities.AppearancesAreDifferent(task.Appearance, row.Appearance))
                    {
                        // With WhiteIsTransparent on, a white background is not copied: the row
                        // appearance is reset and keeps only the task's fore color, and black text
                        // is drawn in white. Both rules can apply, so a white task with black text
                        // ends with a reset appearance and white text. Any other task gets the
                        // task's appearance as it is.
                        if (this.m_whiteIsTransparent)
                        {
                            Boolean resetUsed = false;

                            // White tasks start from a reset row appearance that keeps
                            // the task's fore color
                            if (task.Appearance.BackColor == Color.White)
                            {
                                row.Appearance.Reset();
                                row.Appearance.ForeColor = task.Appearance.ForeColor;
                                resetUsed = true;
                            }

                            // Black task text is shown in white
                            if (task.Appearance.ForeColor == Color.Black)
                            {
                                row.Appearance.ForeColor = Color.White;
                                resetUsed = true;
                            }

                            if (!resetUsed)
                            {
                                row.Appearance = (Infragistics.Win.Appearance)task.Appearance;
                            }
                        }
                        else
                        {
                            row.Appearance = (Infragistics.Win.Appearance)task.Appearance;
                        }
                    }

                    if (task.Tag is SerializableTaskData)
                    {
                        // In the CALENDARS and LOCATIONS views a white border is replaced by
                        // Gainsboro; in any other view the border is made transparent.
                        if (ProgramSettings.CalendarItemViewType == CalendarItemViewType.CALENDARS ||
                            ProgramSettings.CalendarItemViewType == CalendarItemViewType.LOCATIONS)
                        {
                            // ToArgb compares only the color values. Color's == also compares
                            // names, so a white built from numbers would not equal Color.White.
                            if (row.Appearance.BorderColor.ToArgb() == Color.White.ToArgb())
                            {
                                row.Appearance.BorderAlpha = Alpha.UseAlphaLevel;
                                row.Appearance.BorderColor = Color.Gainsboro;
                            }
                        }
                        else
                        {
                            if (row.Appearance.BorderAlpha != Alpha.Transparent)
                            {
                                row.Appearance.BorderAlpha = Alpha.Transparent;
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
        /// Brings one task's data row up to date. With no row given, it takes the task's cached
        /// row, but only if the parent row still holds the task's parent; otherwise the old row is
        /// removed and both cache entries are dropped. If there is still no row and the task is not
        /// the root task, a new top-level row is added and cached. A new row gets every cell
        /// written, an existing row only the cells that differ, and finally the matching grid row's
        /// appearance is refreshed.
        /// </summary>
        private void RefreshTask(Appointment task, UltraDataRow taskRow)
        {
            try
            {
                bool newItem = false;
                TaskData taskData = Utilities.GetTaskData(task);

                if (taskRow == null)
                {
                    if (m_taskDataRowCache.ContainsKey(taskData.UID))
                    {
                        // Check parent
                        bool parentIsSame = true;

                        // Check to see if the task is cached under a parent that is wrong
                        UltraDataRow taskDataRow = m_taskDataRowCache[taskData.UID];
                        if (taskDataRow.ParentRow != null &&
                            taskDataRow.ParentRow.Band.Columns.Exists(COL_OBJECT))
                        {
                            TaskData parentData = Utilities.GetTaskData(taskDataRow.ParentRow.GetCellValue(COL_OBJECT) as Appointment);

                            // If this task is cached under the wrong parent, rip and replace the item
                            // with a new one
                            if (Utilities.GetTaskData(task).ParentId != parentData.UID)
                            {
                                taskDataRow.ParentRow.GetChildRows(taskDataRow.Band).Remove(taskDataRow, false);
                                m_taskGridRowCache.Remove(taskData.UID);
                                m_taskDataRowCache.Remove(taskData.UID);
                                parentIsSame = false;
                            }
                        }

                        if (parentIsSame)
                        {
                            taskRow = taskDataRow;
                        }
                    }
                }

                // The root task itself never gets a row, so a subtask list shows only the root
                // task's descendants.
                if ((taskRow == null) &&
                    m_rootTask != task)
                {
                    taskRow = this.ultraDataSourceTasks.Rows.Add();
                    taskRow.SetCellValue(COL_OBJECT, task, false);
                    newItem = true;

                    // Put this task in the cache:
                    if (!m_taskDataRowCache.ContainsKey(taskData.UID))
                    {
                        m_taskDataRowCache.Add(taskData.UID, taskRow);
                    }
                }

                if (taskRow != null)
                {
                    UltraGridRow taskUiRow;

                    if (newItem)
                    {
                        taskRow.SetCellValue(COL_COMPLETED, taskData.Completed, false);
                        taskRow.SetCellValue(COL_TASK, task.Subject, false);

                        // An EndDateTime in year 1, as with DateTime.MinValue, counts as no due
                        // date and leaves the Due cell empty; any later date is shown.
                        if (task.EndDateTime.Year > 1)
                        {
                            taskRow.SetCellValue(COL_DUE, task.EndDateTime, false);
                        }
                        else
                        {
                            taskRow.SetCellValue(COL_DUE, null, false);
                        }

                        SortableTaskStatus status = null;

                        // A completed task always shows the Completed status, whatever its
                        // CurrentStatus says.
                        if (taskData.Completed)
                        {
                            status = SortableTaskStatus.Completed;
                        }
                        else
                        {
                            status = SortableTaskStatus.Convert(taskData.CurrentStatus);
                        }

                        taskRow.SetCellValue(COL_STATUS, status, false);
                    }
                    else
                    {
                        // Each cell is compared first and written only when it differs. The
                        // Completed cell is also written when it does not hold a Boolean yet.
                        if (!(taskRow.GetCellValue(COL_COMPLETED) is Boolean) ||
                            (Boolean)taskRow.GetCellValue(COL_COMPLETED) != taskData.Completed)
                            taskRow.SetCellValue(COL_COMPLETED, taskData.Completed, false);
                        if (taskRow.GetCellValue(COL_TASK).ToString() != task.Subject)
                            taskRow.SetCellValue(COL_TASK, task.Subject, false);

                        if (task.EndDateTime.Year > 1)
                        {
                            // The stored due value may be null, DBNull or a DateTime; the cast
                            // runs only after both empty cases are ruled out.
                            if (taskRow.GetCellValue(COL_DUE) == null ||
                                taskRow.GetCellValue(COL_DUE) == DBNull.Value ||
                                ((DateTime)taskRow.GetCellValue(COL_DUE)) != task.EndDateTime)
                            {
                                taskRow.SetCellValue(COL_DUE, task.EndDateTime, false);
                            }
                        }
                        else if (taskRow.GetCellValue(COL_DUE) != null &&
                                 taskRow.GetCellValue(COL_DUE).ToString().Length > 0)
                        {
                            taskRow.SetCellValue(COL_DUE, null, false);
                        }

                        SortableTaskStatus status = null;

                        if (taskData.Completed)
                        {
                            status = SortableTaskStatus.Completed;
                        }
                        else
                        {
                            status = SortableTaskStatus.Convert(taskData.CurrentStatus);
                        }

                        // Statuses are compared by their text. A changed status moves the row to
                        // another group, so the grid is regrouped at once.
                        if (taskRow.GetCellValue(COL_STATUS).ToString() != status.ToString())
                        {
                            taskRow.SetCellValue(COL_STATUS, status, false);
                            this.RefreshGrouping();
                        }
                    }

                    // The grid row is looked up after the data row is written. The lookup returns
                    // null when no grid row shows this task, and then no appearance is applied.
                    taskUiRow = this.GetTaskRow(task);
                    if (taskUiRow != null)
                    {
                        this.RefreshRowAppearance(taskUiRow);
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
        /// Only task appointments, whose Tag is SerializableTaskData, are queued; the row itself is
        /// added on the next timer tick.
        /// </summary>
        private void CalendarInfo_AfterAppointmentAdded(object sender, AppointmentEventArgs e)
        {
            try
            {
                if (e.Appointment.Tag is SerializableTaskData)
                {
                    m_appointmentsToRefresh.Add(e.Appointment);
                    this.RefreshList();
                    this.RefreshGrouping();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        private void CalendarInfo_AfterAppointmentRemoved(object sender, EventArgs e)
        {
            try
            {
                // The removal event carries no appointment, so every top-level data row is
                // checked. The loop runs from the last index down, so removing a row does not
                // shift the rows that are not yet visited.
                for (int i = ultraDataSourceTasks.Rows.Count - 1; i >= 0; i--)
                {
                    UltraDataRow taskDataRow = ultraDataSourceTasks.Rows[i];

                    object o = taskDataRow.GetCellValue(COL_OBJECT);

                    Boolean remove = false;

                    if (o != null &&
                        o is Appointment)
                    {
                        Appointment apt = (Appointment)o;

                        // A row is dropped when its appointment is disposed, removed, has no owner
                        // or belongs to the unassigned owner. A row that holds no Appointment at
                        // all is dropped too.
                        if (apt.Disposed ||
                            apt.IsRemoved ||
                            apt.Owner == null ||
                            apt.Owner == Utilities.MainForm.CalendarInfo.Owners.UnassignedOwner)
                        {
                            remove = true;
                        }
                    }
                    else
                    {
                        remove = true;
                    }

                    if (remove)
                    {
                        this.ultraDataSourceTasks.Rows.Remove(taskDataRow);

                        // The loop runs over a copy of the cache, because removing from a
                        // Dictionary while enumerating it throws. Every key that maps to the
                        // removed row is dropped.
                        foreach (KeyValuePair<string, UltraDataRow> entry in new List<KeyValuePair<string, UltraDataRow>>(m_taskDataRowCache))
                        {
                            if (entry.Value == taskDataRow)
                            {
                                m_taskDataRowCache.Remove(entry.Key);
                            }
                        }

                        // The grid-row cache is cleared as a whole; GetTaskRow refills it entry by
                        // entry when rows are looked up.
                        this.m_taskGridRowCache.Clear();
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
        /// Queues the task behind a calendar change and restarts the timer. Changes to the
        /// selection and the active day are ignored, by property name. With a root task set, only
        /// tasks found below it in a freshly built TaskRoot tree are queued; without one, any task
        /// is queued. The Contains checks keep each task in the queue only once, and exceptions in
        /// this handler are dropped.
        /// </summary>
        private void CalendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
            try
            {
                if (e.PropChangeInfo.PropId.ToString() != "SelectedAppointments" &&
                    e.PropChangeInfo.PropId.ToString() != "SelectedDay" &&
                    e.PropChangeInfo.PropId.ToString() != "SelectedDays" &&
                    e.PropChangeInfo.PropId.ToString() != "ActiveDay")
                {
                    Appointment task = e.PropChangeInfo.FindSource(typeof(Appointment)) as Appointment;

                    if (task != null &&
                        task.Tag is SerializableTaskData)
                    {
                        if (this.m_rootTask != null)
                        {
                            TaskRoot root = new TaskRoot();
                            TaskNode node = root.GetTaskNode(m_rootTask);
                            TaskData taskData = Utilities.GetTaskData(task);

                            if (node != null &&
                                node.HasDescendent(taskData.UID) &&
                                !m_appointmentsToRefresh.Contains(task))
                            {
                                m_appointmentsToRefresh.Add(task);
                            }
                        }
                        else if (!m_appointmentsToRefresh.Contains(task))
                        {
                            m_appointmentsToRefresh.Add(task);
                        }

                        // The timer is restarted only when something is waiting in the queue.
                        if (m_appointmentsToRefresh.Count > 0)
                        {
                            this.RefreshList();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region Events

        private void ControlTasks_Resize(object sender, EventArgs e)
        {
            try
            {
                this.AutosizeColumns();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Turns off the active and selected appearances so that a row keeps the task appearance
        /// from RefreshRowAppearance even while it is active or selected.
        /// </summary>
        private void ultraGridTasks_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                ultraGridTasks.DisplayLayout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
                ultraGridTasks.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
                ultraGridTasks.DisplayLayout.Override.ActiveCellAppearance = null;
                ultraGridTasks.DisplayLayout.Override.SelectedCellAppearance = null;
                ultraGridTasks.DisplayLayout.Override.ActiveRowAppearance = null;
                ultraGridTasks.DisplayLayout.Override.SelectedRowAppearance = null;
                ultraGridTasks.DisplayLayout.Override.ActiveRowCellAppearance = null;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorTask_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // The button of a task cell opens the row's task in the task editor. The add row
                // holds no task yet, so there it opens the editor on a new task, which the editor
                // adds to the calendar when saved.
                Appointment task = this.SelectedTask;
                // Tells FormTask whether it edits a task from the list or the new task built
                // below.
                bool isExistingTask = task != null;

                if (task == null)
                {
                    // The new task starts and ends today and belongs to the main form's default
                    // task calendar.
                    task = new Appointment(DateTime.Today, DateTime.Today);
                    task.Owner = Utilities.MainForm.DefaultTaskCalendar;
                }

                // The editor is modal and owned by this control; the using block disposes it once
                // the dialog closes.
                using (FormTask editor = new FormTask(Utilities.MainForm, task, isExistingTask))
                {
                    editor.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only edits to the Completed checkbox act. The new state is read from the cell's text
        /// and, when it differs from the task data, written to the task's node in a freshly built
        /// TaskRoot.
        /// </summary>
        private void ultraGridTasks_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null)
                {
                    Appointment task = (Appointment)e.Cell.Row.GetCellValue(COL_OBJECT);
                    TaskData taskData = Utilities.GetTaskData(task);

                    if (e.Cell.Column.Key == COL_COMPLETED)
                    {
                        // Convert.ToBoolean accepts "True" and "False" in any case; other text
                        // throws and is reported by the catch.
                        bool completed = Convert.ToBoolean(e.Cell.Text);

                        if (taskData.Completed != completed)
                        {
                            TaskRoot root = new TaskRoot();
                            TaskNode node = root.GetTaskNode(task);
                            if (node != null)
                            {
                                node.Complete = completed;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Calendar events are switched back on before the error is shown, whatever state
                // the failure left them in.
                Utilities.MainForm.CalendarInfo.EventManager.AllEventsEnabled = true;

                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Keeps the grid's tool tip in step with the element under the mouse. Over a cell whose
        /// row holds a task, the grid's tool tip info is set again as it is. Over any other cell
        /// the tool tip is emptied and hidden. Elements that are not cells leave it unchanged, and
        /// exceptions are dropped.
        /// </summary>
        private void ultraGridTasks_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                RowSelectorUIElement rowSelector = e.Element.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                HeaderUIElement headerElement = e.Element.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;

                if (cell != null)
                {
                    if (cell.Row.Cells != null)
                    {
                        // The add row's COL_OBJECT is empty, so for that row the else branch
                        // clears the tool tip.
                        if (((Appointment)cell.Row.Cells[COL_OBJECT].Value) != null)
                        {
                            UltraToolTipInfo info = ultraToolTipManager.GetUltraToolTip(ultraGridTasks);
                            ultraToolTipManager.SetUltraToolTip(ultraGridTasks, info);
                            ultraToolTipManager.AutoPopDelay = 0;
                        }
                        else
                        {
                            UltraToolTipInfo info = ultraToolTipManager.GetUltraToolTip(ultraGridTasks);
                            info.ToolTipText = "";
                            info.ToolTipTitle = "";
                            info.ToolTipTextFormatted = "";
                            info.Appearance.ResetImage();
                            ultraToolTipManager.HideToolTip();
                            ultraToolTipManager.AutoPopDelay = 0;
                        }
                    }
                    else
                    {
                        UltraToolTipInfo info = ultraToolTipManager.GetUltraToolTip(ultraGridTasks);
                        info.ToolTipText = "";
                        info.ToolTipTitle = "";
                        info.ToolTipTextFormatted = "";
                        info.Appearance.ResetImage();
                        ultraToolTipManager.HideToolTip();
                        ultraToolTipManager.AutoPopDelay = 0;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Leaving any element clears the text, title and image and hides the tool tip.
        /// </summary>
        private void ultraGridTasks_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            try
            {
                UltraToolTipInfo info = ultraToolTipManager.GetUltraToolTip(ultraGridTasks);
                info.ToolTipText = "";
                info.ToolTipTitle = "";
                info.ToolTipTextFormatted = "";
                info.Appearance.ResetImage();
                ultraToolTipManager.HideToolTip();
                ultraToolTipManager.AutoPopDelay = 0;
            }
            catch (Exception ex)
            {
            }
        }

        private void ultraGridTasks_AfterCellActivate(object sender, EventArgs e)
        {
            try
            {
                // The check avoids a call when no handler is attached.
                if (AfterSelectChanged != null)
                {
                    AfterSelectChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Restarts the refresh timer like RefreshList, but skips the ProcessEvents check, so it
        /// still works while event processing is off.
        /// </summary>
        public void ForceRefreshTaskList(bool clearSelections)
        {
            try
            {
                timerRefresh.Stop();
                timerRefresh.Start();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
        }

        /// <summary>
        /// Same signature as timerRefresh_Tick, so the tick can be passed to BeginInvoke.
        /// </summary>
        private delegate void timerRefresh_TickDelegate(Object source, EventArgs e);

        /// <summary>
        /// Applies the queued changes or, on the first pass with nothing queued, builds the whole
        /// list. The timer is stopped only when a pass runs, so otherwise it keeps ticking every
        /// second until the desktop calendar is enabled or a root task is set.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // When called off the main form's thread, the tick is posted again to this
                // control's thread and returns.
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new timerRefresh_TickDelegate(timerRefresh_Tick), new Object[] { sender, e });
                    return;
                }

                // The desktop calendar's own list (no root task) follows the desktop calendar; a
                // subtask list (the task editor's) always refreshes.
                if (ProgramSettings.DesktopCalendarEnabled || m_rootTask != null)
                {
                    timerRefresh.Stop();

                    if (m_appointmentsToRefresh.Count > 0)
                    {
                        // Each queued task that is still a live task is handled. A task still in
                        // the calendar is refreshed, after its cached row is dropped if that row
                        // sits under a parent other than the task's ParentId, so that RefreshTask
                        // adds it again. A removed task has its cached row taken out of the
                        // top-level rows.
                        foreach (Appointment appointment in m_appointmentsToRefresh)
                        {
                            if (appointment.Tag is SerializableTaskData &&
                                !appointment.Disposed)
                            {
                                TaskData taskData = Utilities.GetTaskData(appointment);

                                if (!appointment.IsRemoved)
                                {
                                    if (this.m_taskDataRowCache.ContainsKey(taskData.UID))
                                    {
                                        UltraDataRow taskRow = this.m_taskDataRowCache[taskData.UID];

                                        if (taskRow.ParentRow != null &&
                                            taskRow.ParentRow.Band.Columns.Exists(COL_OBJECT))
                                        {
                                            TaskData parentData = Utilities.GetTaskData(taskRow.ParentRow.GetCellValue(COL_OBJECT) as Appointment);

                                            if (taskData.ParentId != parentData.UID)
                                            {
                                                taskRow.ParentRow.GetChildRows(taskRow.Band).Remove(taskRow, false);
                                                this.m_taskGridRowCache.Remove(taskData.UID);
                                                this.m_taskDataRowCache.Remove(taskData.UID);
                                                taskRow = null;
                                            }
                                        }

                                        this.RefreshTask(appointment, taskRow);
                                    }
                                    else
                                    {
                                        this.RefreshTask(appointment, null);
                                    }
                                }
                                else
                                {
                                    if (this.m_taskDataRowCache.ContainsKey(taskData.UID))
                                    {
                                        UltraDataRow taskRow = this.m_taskDataRowCache[taskData.UID];
                                        this.ultraDataSourceTasks.Rows.Remove(taskRow);
                                    }
                                }
                            }
                        }

                        // The queue is emptied only after every entry is handled, and then the
                        // grid is regrouped once.
                        this.m_appointmentsToRefresh.Clear();
                        this.RefreshGrouping();
                    }
                    else if (!m_initialized)
                    {
                        // Initialize list:
                        m_initialized = true;
                        // Full build: rows and caches are cleared, then RefreshNode walks either
                        // the root task's node or the whole TaskRoot and adds rows for the
                        // incomplete tasks.
                        this.ClearTasksRows();

                        TaskRoot root = new TaskRoot();

                        if (m_rootTask != null)
                        {
                            this.RefreshNode(root.GetTaskNode(this.m_rootTask), null);
                        }
                        else
                        {
                            this.RefreshNode(root, null);
                        }

                        this.RefreshGrouping();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridTasks_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click opens the active row's task; the add row and group rows hold no
                // task.
                Appointment task = this.SelectedTask;

                if (task != null)
                {
                    // The row's task is opened as an existing task.
                    using (FormTask editor = new FormTask(Utilities.MainForm, task, true))
                    {
                        editor.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The calendar holds references to this control through its event handlers; removing them
        /// stops calendar changes from reaching a disposed control. Errors while unhooking are
        /// dropped, so the components and the base class are always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                m_rootTask = null;

                if (Utilities.MainForm != null)
                {
                    Utilities.MainForm.CalendarInfo.CalendarInfoChanged -=
                        new CalendarInfoChangedEventHandler(this.CalendarInfo_CalendarInfoChanged);
                    Utilities.MainForm.CalendarInfo.AfterAppointmentRemoved -=
                        new EventHandler(this.CalendarInfo_AfterAppointmentRemoved);
                    Utilities.MainForm.CalendarInfo.AfterAppointmentAdded -=
                        new AppointmentEventHandler(this.CalendarInfo_AfterAppointmentAdded);
                }

                this.ultraTextEditorTask.EditorButtonClick -= new EditorButtonEventHandler(this.ultraTextEditorTask_EditorButtonClick);
                this.ultraGridTasks.InitializeLayout -= new InitializeLayoutEventHandler(this.ultraGridTasks_InitializeLayout);
                this.ultraGridTasks.MouseLeaveElement -= new UIElementEventHandler(this.ultraGridTasks_MouseLeaveElement);
                this.ultraGridTasks.CellChange -= new CellEventHandler(this.ultraGridTasks_CellChange);
                this.ultraGridTasks.MouseEnterElement -= new UIElementEventHandler(this.ultraGridTasks_MouseEnterElement);
                this.Resize -= new EventHandler(this.ControlTasks_Resize);
            }
            catch
            {
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
