/*
 * Hosts a task list: an Infragistics grid of calendar appointments with nested subtask bands, plus
 * a search box, a date-range combo, toolbar menus and a status bar. Callers set it up through
 * write-only properties such as CalendarInfo, MainForm, Synchronizer and LayoutFileNameTasks, then
 * call Initialize, which fills the search items and restores the saved range choice. Recursive row
 * walkers descend through child bands, and SelectedTasks, SelectAllTasks and GetExpandedTasks
 * build on them to map grid rows back to the Appointment in each row's Object cell. ProcessEvents
 * lets bulk operations switch event handling off and run one deferred refresh when it is switched
 * back on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.SupportDialogs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinDataSource;

using Pribedex.Applications.Selmezo.Data;
// using Pribedex.Applications.Selmezo.Sync;

using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Summary description for ControlTaskList.
	/// </summary>
	public partial class ControlTaskList : LocalizableControl
	{
        const string TASK = "Task";

		/// <summary>
		/// Column keys of the grid's top band; COL_OBJECT holds the Appointment itself, and every
		/// row-to-task lookup here reads it with GetCellValue.
		/// </summary>
		const string COL_OBJECT = "Object";
        const string COL_TYPE = "Type";
        const string COL_TITLE = "Task";
        const string COL_START = "Start";
        const string COL_DUE = "Due";
        const string COL_COMPLETED = "Completed";
        const string COL_CALENDAR = "Calendar";
        const string COL_DURATION = "Duration";
        const string COL_REPEAT = "Repeat";
        const string COL_REMINDER = "Reminder";
        const string COL_REMINDER_SUMMARY = "Reminder Summary";
        const string COL_CATEGORY = "Category";
        const string COL_PRIORITY = "Priority";
        const string COL_STATUS = "Status";
        const string COL_DETAILS = "Details";
        const string COL_PERCENT_COMPLETE = "Percent Complete";
        const string COL_SORTABLEDATE = "SortableDate";

        /// <summary>
        /// Unlike the column keys, most of these end in " Tasks"; KEY_START, KEY_DUE, KEY_CATEGORY
        /// and KEY_PERCENT_COMPLETE reuse the same text as their columns.
        /// </summary>
        const string KEY_COMPLETED = "Completed Tasks";
        const string KEY_TITLE = "Title Tasks";
        const string KEY_CALENDAR = "Calendar Tasks";
        const string KEY_START = "Start";
        const string KEY_DUE = "Due";
        const string KEY_DURATION = "Duration Tasks";
        const string KEY_REPEAT = "Repeat Tasks";
        const string KEY_REMINDER = "Reminder Tasks";
        const string KEY_REMINDER_SUMMARY = "Reminder Summary Tasks";
        const string KEY_CATEGORY = "Category";
        const string KEY_PRIORITY = "Priority Tasks";
        const string KEY_STATUS = "Status Tasks";
        const string KEY_DETAILS = "Details Tasks";
        const string KEY_PERCENT_COMPLETE = "Percent Complete";

        /// <summary>
        /// Keys of toolbar tools; InitializeStrings indexes ultraToolbarsManager.Tools by them, so
        /// each must match a tool key in the toolbars manager.
        /// </summary>
        const string MENU_COLUMN_CHOOSER = "Column Chooser";
        const string MENU_SHOW_GROUP_BY_BOX = "Show Group By Box Tasks";
        const string MENU_SAVE_CURRENT_FILTER = "Save Current Filter Tasks";
        const string MENU_LOAD_FILTER = "Load Filter Tasks";
        const string MENU_FILTER = "Filter Tasks";
        const string MENU_RESET_FILTER = "Reset Filter Tasks";
        const string MENU_REFRESH_LIST = "Refresh Task List";
        const string MENU_EXPORT_TO_EXCEL = "Export to Excel Tasks";
        const string MENU_NEW_TASK = "New Task";
        const string MENU_OPEN_TASK = "Open Task";
        const string MENU_DELETE_TASK = "Delete Task";
        const string MENU_EXPAND_ALL = "Expand All";
        const string MENU_COLLAPSE_ALL = "Collapse All";

        /// <summary>
        /// Key of the status bar panel whose text InitializeStrings sets to empty.
        /// </summary>
        const string STATUS_SELECTED = "Selected";

		/// <summary>
		/// Path that SaveTasksLayout writes the grid layout to; it stays empty until
		/// LayoutFileNameTasks is assigned.
		/// </summary>
		private string m_layoutFileNameTasks = "";

		private bool m_refreshWhileHidden = false;
        /// <summary>
        /// Set in the finally block of Initialize, so it becomes true even when a step of
        /// Initialize throws.
        /// </summary>
        private bool m_initialized = false;
		private bool m_processEvents = true;
		/// <summary>
		/// Cleared only by the ProcessEvents setter, after its deferred refresh has run.
		/// </summary>
		private bool m_dataChangedWhileProcessingDisabled = true;
		private bool m_updateLayoutInProgress = false;
        /// <summary>
        /// Date format and culture start from program settings and the current thread culture;
        /// UpdateCulture replaces the culture with the main form's.
        /// </summary>
        private string m_format = ProgramSettings.ReminderDateTimeFormat;
        private System.Globalization.CultureInfo m_culture = System.Globalization.CultureInfo.CurrentCulture;
        /// <summary>
        /// Lookups from an Appointment to the grid row and the UltraDataSource row that show it;
        /// both dictionaries use the Appointment as key.
        /// </summary>
        private Dictionary<Appointment, UltraGridRow> m_taskGridRowCache = new Dictionary<Appointment, UltraGridRow>();
        private Dictionary<Appointment, UltraDataRow> m_taskDataRowCache = new Dictionary<Appointment, UltraDataRow>();
        /// <summary>
        /// Filled by GetExpandedTasks; it is never cleared there, so it accumulates across calls.
        /// </summary>
        private List<Appointment> m_expandedTasks = new List<Appointment>();
        private ButtonTool m_columnChooserTool = null;
        /// <summary>
        /// Set through ExcludeTask; SelectedTasks compares each selected row's task against it and
        /// leaves out the match.
        /// </summary>
        private Appointment m_excludeTask = null;
        private bool m_clearSelections = false;
        private string m_groupByKeys = "";
        private bool m_openOnDoubleClick = true;
        /// <summary>
        /// Index of the band that holds subtasks; band 0 is the top-level band whose columns the
        /// property setters address.
        /// </summary>
        private int m_subtaskBandIndex = 1;
        /// <summary>
        /// Both ends of the date range start at today's date.
        /// </summary>
        private DateTime m_startDate = DateTime.Today;
        private DateTime m_endDate = DateTime.Today;
        private bool m_layoutLoaded = false;
        /// <summary>
        /// Only ShowCompletedColumn writes this, and only ever to false, so once cleared it stays
        /// false.
        /// </summary>
        private bool m_showCompletedColumn = true;

        // private static UltraCalendarInfo m_calendarInfo;  // declared in ControlTaskList.SharedState.cs
        // private static CalendarSynchronizer m_synchronizer;  // declared in ControlTaskList.SharedState.cs
        // private static FormMain m_mainForm;  // declared in ControlTaskList.SharedState.cs

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private GridPrintDocument ultraGridPrintDocument;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter;
        private Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider ultraGridFilterUIProvider;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl ultraTabStripControlSearchResultsTasks;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private ControlGrid ultraGridTasks;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceTasks;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorTextSearchTasks;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorShowRange;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Timer timerTooltip;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;

		#region Events

		public event System.EventHandler DeleteSelectedAppointments;
        public event System.Windows.Forms.MouseEventHandler RightClickTask;
		public event System.EventHandler DoubleClickTask;
        public event System.EventHandler AfterSelectChanged;
        public event System.EventHandler ListRefreshed;

		#endregion

        #region Properties
        /// <summary>
        /// Besides storing the calendar info, assigning it hides the Type column, switches the grid
        /// to extended multi-row selection and turns row filtering on, so a false ShowRowFilters
        /// set earlier is overridden.
        /// </summary>
        public Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo
        {
            set 
            {
                m_calendarInfo = value;
                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_TYPE].Hidden = true;
                ultraGridTasks.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Takes the culture from the main form and forces a reload of the list so values are shown
        /// with it; any error is displayed to the user rather than thrown to the caller.
        /// </summary>
        public void UpdateCulture()
	    {
		    try
		    {
                m_culture = Utilities.MainForm.CurrentCulture;
                ForceRefreshTaskList(false);
            }
            catch (Exception ex) {ErrorHandler.DisplayError(ex);}
        }

		public FormMain MainForm
		{
			set {m_mainForm = value;}
		}
        public CalendarSynchronizer Synchronizer
        {
            set {m_synchronizer = value;}
        }
        public string LayoutFileNameTasks
        {
            set {m_layoutFileNameTasks = value;}
        }
		public bool ProcessEvents
		{
			get {return m_processEvents;}
			set
			{
				m_processEvents = value;
				// Re-enabling runs one deferred refresh if data changed while events were off; the
				// flag starts true, so the first enable after construction always refreshes.
				// Not before the list is joined to the main window (its grid raises events while it is built).
				if (m_processEvents && m_mainForm != null && m_dataChangedWhileProcessingDisabled)
				{
					RefreshTaskList(false);
					// Cleared only after the refresh returns, so if RefreshTaskList throws the
					// flag stays set and the next enable tries the refresh again.
					m_dataChangedWhileProcessingDisabled = false;
				}
			}
		}
		public bool RefreshWhileHidden
		{
			get {return m_refreshWhileHidden;}
			set {m_refreshWhileHidden = value;}
		}
		/// <summary>
		/// Shows or hides every button and popup menu tool together; tools of any other type keep
		/// their visibility.
		/// </summary>
		public bool ButtonsVisible
		{
			set
			{
				foreach (ToolBase tool in ultraToolbarsManager.Tools)
				{
					if (tool is ButtonTool || tool is PopupMenuTool)
						tool.SharedProps.Visible = value;
				}
				// If the buttons are hidden, hide the toolbar too
				if (!value)
				{
					// Turning app styling off lets the transparent back colors take effect; there
					// is no matching branch for true, so showing the buttons again leaves styling
					// off and the colors transparent.
					ultraToolbarsManager.UseAppStyling = false;
					ultraToolbarsManager.Appearance.BackColor = Color.Transparent;
					ultraToolbarsManager.Appearance.BackColor2 = Color.Transparent;
				}
			}
		}
        /// <summary>
        /// Write-only; SelectedTasks leaves out this task even when its row is selected.
        /// </summary>
        public Appointment ExcludeTask
        {
            set { m_excludeTask = value; }
        }
        /// <summary>
        /// Exposes the grid's print document, typed as its UltraGridPrintDocument base.
        /// </summary>
        public UltraGridPrintDocument PrintDocument
        {
            get {return ultraGridPrintDocument;}
        }
        public Infragistics.Win.IUIElementDrawFilter DrawFilter
        {
            set {ultraGridTasks.DrawFilter = value;}
        }
        /// <summary>
        /// Only false has an effect: it hides the Completed column and records that in
        /// m_showCompletedColumn; assigning true does nothing, so a hidden column stays hidden.
        /// </summary>
        public bool ShowCompletedColumn
        {
            set
            {
                if (!value)
                {
                    m_showCompletedColumn = false;
                    ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Hidden = true;
                }
            }
        }
        public bool OpenOnDoubleClick
        {
            set {m_openOnDoubleClick = value;}
        }
        /// <summary>
        /// Reads and writes the grid-wide Override setting; a value of Default reads back as false.
        /// </summary>
        public bool ShowRowFilters
        {
            get {return ultraGridTasks.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True;}
            set
            {
                if (value)
                    ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                else
                    ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            }
        }
        public AutoFitStyle AutoFitStyle
        {
            get {return ultraGridTasks.DisplayLayout.AutoFitStyle;}
            set {ultraGridTasks.DisplayLayout.AutoFitStyle = value;}
        }
        /// <summary>
        /// Returns null when no row is active; the as-cast also yields null when the active row's
        /// Object cell holds anything other than an Appointment.
        /// </summary>
        public Appointment ActiveTask
        {
            get
            {
                Appointment activeTask = null;
                try
                {
                    if (ultraGridTasks.ActiveRow != null)
                        activeTask = ultraGridTasks.ActiveRow.GetCellValue(COL_OBJECT) as Appointment;
                }
                catch (Exception ex) {ErrorHandler.StackError(ex); throw;}

                return activeTask;
            }
        }
        /// <summary>
        /// Walks every task row at any depth through GetTaskRows and returns the Appointment of
        /// each selected one, in walk order, so subtasks come before their parent task.
        /// </summary>
        public List<Appointment> SelectedTasks
        {
            get
            {
			    List<Appointment> selectedTasks = new List<Appointment>();
		        List<UltraGridRow> gridRows = new List<UltraGridRow>();
		        GetTaskRows(ultraGridTasks.Rows, ref gridRows);
                foreach (UltraGridRow row in gridRows)
			    {
				    if (row.Selected)
				    {
					    // A direct cast, unlike the as-cast in ActiveTask: a selected row whose
					    // Object cell holds a non-Appointment value raises InvalidCastException
					    // here, while a null cell passes through.
					    Appointment task = (Appointment)row.GetCellValue(COL_OBJECT);
					    if (task != m_excludeTask)
						    selectedTasks.Add(task);
				    }
			    }                
                return selectedTasks;
            }
        }
        #endregion

        /// <summary>
        /// Builds the designer components, then applies localized captions before the code-level
        /// settings below.
        /// </summary>
        public ControlTaskList      ()
            : base()
        {
            InitializeComponent();
            InitializeStrings();

            // Set after InitializeComponent, so it overrides whatever style the designer assigned.
            ultraTabStripControlSearchResultsTasks.Style = UltraTabControlStyle.VisualStudio2005;          
            // This draw filter stays in place until the DrawFilter property assigns another one.
            ultraGridTasks.DrawFilter = new GridDrawFilter();
        }

        /// <summary>
        /// Depth-first walk that appends each row after the rows of its child bands, so for task A
        /// with subtask B the list reads B, A. Group-by rows are not added themselves. Filtered-out
        /// rows are included, so callers check IsFilteredOut on their own. Any exception is logged
        /// with StackError and rethrown.
        /// </summary>
        private void GetTaskRows(RowsCollection rows, ref List<UltraGridRow> taskRows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
	            {
                    if (row.ChildBands != null && row.ChildBands.Count > 0)
                    {
                        foreach (UltraGridChildBand childBand in row.ChildBands)
                        {
                            GetTaskRows(childBand.Rows, ref taskRows);
                        }
                    }
                    // do not include group by rows in the list of tasks
                    if (!(row is UltraGridGroupByRow))
                        taskRows.Add(row);
                }
            }
		    catch (Exception ex) {ErrorHandler.StackError(ex); throw ex;}

            return;
        }

        /// <summary>
        /// Collects only rows that have child bands, each parent before its descendants, which is
        /// the opposite order to GetTaskRows; leaf rows are never added, and group-by rows are not
        /// excluded here.
        /// </summary>
        private void GetHeaderRows(RowsCollection rows, ref List<UltraGridRow> headerRows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
	            {
                    if (row.ChildBands != null && row.ChildBands.Count > 0)
                    {
                        headerRows.Add(row);
                        foreach (UltraGridChildBand childBand in row.ChildBands)
                        {
                            GetHeaderRows(childBand.Rows, ref headerRows);
                        }
                    }
                }
            }
		    catch (Exception ex) {ErrorHandler.StackError(ex); throw ex;}
        }

        /// <summary>
        /// Same walk as GetHeaderRows but it stops at collapsed rows: a collapsed parent and
        /// everything under it are skipped, even descendants that are themselves expanded.
        /// </summary>
        private void GetExpandedHeaderRows(RowsCollection rows, ref List<UltraGridRow> headerRows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
	            {
                    if (row.ChildBands != null && row.ChildBands.Count > 0 && row.Expanded)
                    {
                        headerRows.Add(row);
                        foreach (UltraGridChildBand childBand in row.ChildBands)
                        {
                            GetExpandedHeaderRows(childBand.Rows, ref headerRows);
                        }
                    }
                }
            }
		    catch (Exception ex) {ErrorHandler.StackError(ex); throw ex;}
        }


        /// <summary>
        /// Adds to m_expandedTasks the Appointment of every expanded non-group-by row; unlike
        /// GetExpandedHeaderRows it also descends into collapsed rows, so expanded subtasks under a
        /// collapsed parent are still recorded.
        /// </summary>
        private void GetExpandedTasks (RowsCollection rows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
	            {
                    if (row.ChildBands != null && row.ChildBands.Count > 0)
                    {
                        foreach (UltraGridChildBand childBand in row.ChildBands)
                        {
                            GetExpandedTasks(childBand.Rows);
                        }
                    }
                    // do not include group by rows in the list of tasks
                    if (!(row is UltraGridGroupByRow) && row.IsExpanded)
                    {
                        Appointment task = row.GetCellValue(COL_OBJECT) as Appointment;
                        // The as-cast skips rows whose Object cell is not an Appointment, and the
                        // Contains check keeps each task in the list once even across repeated
                        // calls.
                        if (task != null && !m_expandedTasks.Contains(task))
                            m_expandedTasks.Add(task);
                    }
                }
            }
		    catch (Exception ex) {ErrorHandler.StackError(ex); throw ex;}

            return;
        }

        #region Methods
        /// <summary>
        /// Does nothing until the string resources are initialized, so captions keep their designer
        /// text. Range combo items are addressed by position 0 to 15, so their order must match the
        /// designer's item list; the THE_NEXT_N_DAYS template is formatted with the day counts 7,
        /// 14, 31, 90, 180 and 365. The "Date Range:" label tool and ControlDateRange both receive
        /// the same caption.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                ultraToolbarsManager.Tools[MENU_COLUMN_CHOOSER].SharedProps.Caption = SR.GetString("COLUMN_CHOOSER");
                ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX].SharedProps.Caption = SR.GetString("SHOW_GROUP_BY_BOX");
                ultraToolbarsManager.Tools[MENU_SAVE_CURRENT_FILTER].SharedProps.Caption = SR.GetString("SAVE_CURRENT_FILTER");
                ultraToolbarsManager.Tools[MENU_LOAD_FILTER].SharedProps.Caption = SR.GetString("LOAD_FILTER");
                ultraToolbarsManager.Tools[MENU_FILTER].SharedProps.Caption = SR.GetString("FILTER");
                ultraToolbarsManager.Tools[MENU_RESET_FILTER].SharedProps.Caption = SR.GetString("RESET_FILTER");
                ultraToolbarsManager.Tools[MENU_REFRESH_LIST].SharedProps.Caption = SR.GetString("REFRESH_TASK_LIST");
                ultraToolbarsManager.Tools[MENU_EXPORT_TO_EXCEL].SharedProps.Caption = SR.GetString("EXPORT_TO_EXCEL");
                ultraToolbarsManager.Tools[MENU_NEW_TASK].SharedProps.Caption = SR.GetString("NEW_TASK");
                ultraToolbarsManager.Tools[MENU_OPEN_TASK].SharedProps.Caption = SR.GetString("OPEN_TASK");
                ultraToolbarsManager.Tools[MENU_DELETE_TASK].SharedProps.Caption = SR.GetString("DELETE_TASK");
                ultraToolbarsManager.Tools[MENU_EXPAND_ALL].SharedProps.Caption = SR.GetString("EXPAND_ALL");
                ultraToolbarsManager.Tools[MENU_COLLAPSE_ALL].SharedProps.Caption = SR.GetString("COLLAPSE_ALL");

                this.ultraComboEditorShowRange.Items[0].DisplayText = SR.GetString("TODAY");
                ultraComboEditorShowRange.Items[1].DisplayText = SR.GetString("TOMORROW");
                ultraComboEditorShowRange.Items[2].DisplayText = SR.GetString("THIS_WEEK");
                ultraComboEditorShowRange.Items[3].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 7);
                ultraComboEditorShowRange.Items[4].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 14);
                ultraComboEditorShowRange.Items[5].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 31);
                ultraComboEditorShowRange.Items[6].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 90);
                ultraComboEditorShowRange.Items[7].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 180);
                ultraComboEditorShowRange.Items[8].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 365);
                ultraComboEditorShowRange.Items[9].DisplayText = SR.GetString("PREVIOUS_MONTH");
                this.ultraComboEditorShowRange.Items[10].DisplayText = SR.GetString("THIS_CALENDAR_MONTH");
                this.ultraComboEditorShowRange.Items[11].DisplayText = SR.GetString("THIS_CALENDAR_MONTH_AND_THE_NEXT");
                this.ultraComboEditorShowRange.Items[12].DisplayText = SR.GetString("NEXT_MONTH");
                this.ultraComboEditorShowRange.Items[13].DisplayText = SR.GetString("THIS_CALENDAR_YEAR");
                this.ultraComboEditorShowRange.Items[14].DisplayText = SR.GetString("THE_SELECTED_DATES");
                this.ultraComboEditorShowRange.Items[15].DisplayText = SR.GetString("ALL_DATES");
                ultraComboEditorTextSearchTasks.NullText = SR.GetString("SEARCH");
                ultraToolTipManager.GetUltraToolTip(ultraComboEditorTextSearchTasks).ToolTipText = SR.GetString("SEARCH_TASKS_TOOLTIP");
                ultraToolbarsManager.Tools["Date Range:"].SharedProps.Caption = SR.GetString("DATE_RANGE_LABEL");
                ultraToolbarsManager.Tools["ControlDateRange"].SharedProps.Caption = SR.GetString("DATE_RANGE_LABEL");

                ultraStatusBar.Panels[STATUS_SELECTED].Text = "";
            }
        }

        /// <summary>
        /// Fills the search drop-down with no filter text, caches the column chooser tool, sets the
        /// group-by box state button to match whether the group-by box is shown, and restores the
        /// saved range choice into the range combo.
        /// </summary>
        public void Initialize()
        {
            try
            {
                AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                UpdateSearchItems(string.Empty);
                RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                
                // The direct cast requires the Column Chooser tool to be a ButtonTool, and the
                // group-by entry below to be a StateButtonTool.
                m_columnChooserTool = (ButtonTool)ultraToolbarsManager.Tools[MENU_COLUMN_CHOOSER];
                ((Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager.Tools[ControlTaskList.MENU_SHOW_GROUP_BY_BOX]).Checked = !ultraGridTasks.DisplayLayout.GroupByBox.Hidden;
                
                ultraComboEditorShowRange.Value = ProgramSettings.ViewTaskListRange;
            }
            catch (Exception ex) {ErrorHandler.StackError(ex); throw;}
        finally
            {
                RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
                m_initialized = true;
            }
        }

        /// <summary>
        /// Only acts once a layout has been loaded and a row is active. If the active row's first
        /// child band has rows, its first subtask is activated and selected instead; otherwise the
        /// active row is cleared and then reactivated, so it goes through activation afresh rather
        /// than remaining already active.
        /// </summary>
        public void Activate()
        {
            try 
            {
                if (m_layoutLoaded)
                {
                    if (ultraGridTasks.ActiveRow != null)
                    {
                        // Indexing ChildBands[0] assumes a non-null ChildBands collection contains
                        // at least one band.
                        if (ultraGridTasks.ActiveRow.ChildBands != null && ultraGridTasks.ActiveRow.ChildBands[0].Rows.Count > 0)
                        {
                            UltraGridRow toBeActiveRow = ultraGridTasks.ActiveRow;
                            toBeActiveRow.ChildBands[0].Rows[0].Activate();
                            toBeActiveRow.ChildBands[0].Rows[0].Selected = true;
                        }
                        else
                        {
                            UltraGridRow toBeActiveRow = ultraGridTasks.ActiveRow;
                            ultraGridTasks.ActiveRow = null;
                            toBeActiveRow.Activate();
                            toBeActiveRow.Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex) {ErrorHandler.StackError(ex); throw ex;}
        }
                
        /// <summary>
        /// Copies the whole display layout of another task list through an in-memory stream; errors
        /// are logged and rethrown.
        /// </summary>
        public void CopySettings(ControlTaskList copyFrom)
        {
            try
            {
                using (MemoryStream stateString = new MemoryStream())
                {
                    copyFrom.ultraGridTasks.DisplayLayout.Save(stateString);
                    // Save leaves the stream position at its end, so it is rewound to byte 0
                    // before Load reads it back; without the Seek, Load would find nothing to
                    // read.
                    stateString.Seek(0, System.IO.SeekOrigin.Begin);
                    ultraGridTasks.DisplayLayout.Load(stateString);
                    stateString.Close();
                }
            }
            catch (Exception ex) {ErrorHandler.StackError(ex); throw;}
        }

        /// <summary>
        /// Only the searchType "Tasks" is handled; any other value, null included, does nothing.
        /// </summary>
        public void Search(string searchText, string searchField, string searchType)
        {
            try
            {
                if (searchType == "Tasks")
                    SearchTasks(searchText, searchField);
            }
            catch (Exception ex) {ErrorHandler.StackError(ex); throw;}
        }

        /// <summary>
        /// Puts the text in the search box and updates the drop-down items for it, then searches
        /// using the box's Text, which reads back what the editor now holds rather than the raw
        /// argument.
        /// </summary>
        public void SearchTasks(string searchText, string searchField)
        {
            try
            {
                ultraComboEditorTextSearchTasks.Text = searchText;
                UpdateSearchItems(searchText);
                RefreshTaskSearchResults(ultraComboEditorTextSearchTasks.Text, searchField);
            }
            catch (Exception ex) {ErrorHandler.StackError(ex); throw;}
        }

        /// <summary>
        /// Event processing is switched off while rows are gathered and selected, and the finally
        /// block switches it back on, which runs the deferred refresh if one is pending.
        /// </summary>
        public void SelectAllTasks()
        {
            try
            {
                ProcessEvents = false;
                List<Appointment> appointments = new List<Appointment>();
		        List<UltraGridRow> gridRows = new List<UltraGridRow>();
		        GetTaskRows(ultraGridTasks.Rows, ref gridRows);
                foreach (UltraGridRow row in gridRows)
			    {
                    if (!row.IsFilteredOut)  // only append appointments not filtered out
                    {
                        // Calendar selection takes only top-level rows, those with no parent or a
                        // group-by parent, so subtasks are never passed to SelectAppointments.
                        if ((row.ParentRow == null || row.ParentRow is UltraGridGroupByRow))
                        {
                            Appointment appointment = row.GetCellValue(COL_OBJECT) as Appointment;
                            if (appointment != null)
                            {
                                // A start year of 1 marks an unset DateTime such as
                                // DateTime.MinValue, so those tasks are skipped, as are
                                // appointments that are not Visible.
                                if (appointment.StartDateTime.Year > 1)
                                {
                                    if (appointment.Visible)
                                        appointments.Add(appointment);
                                }
                            }
                        }
                    }
                }

                Utilities.SelectAppointments(appointments, m_calendarInfo);
                // The grid selection takes every collected row that is not filtered out, including
                // subtasks, so it can be wider than the appointment list above.
                ultraGridTasks.Selected.Rows.AddRange(gridRows.Where(r => !r.IsFilteredOut).ToArray());

            }
            catch (Exception ex) {ErrorHandler.StackError(ex); throw;}
            finally {ProcessEvents = true;}
        }

        /// <summary>
        /// Writes the grid layout as XML to the configured path; any exception is caught and
        /// ignored, so this never raises to the caller.
        /// </summary>
        public void SaveTasksLayout()
        {
            try {ultraGridTasks.DisplayLayout.SaveAsXml(m_layoutFileNameTasks);}
            catch {}
        }

        #endregion
    }
}
