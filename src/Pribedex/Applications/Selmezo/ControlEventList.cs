/*
 * Shows calendar appointments in an Infragistics grid, with a date-range combo, a search combo, a
 * toolbar menu and a status bar. The constructor builds the designer components and applies
 * localized captions. The CalendarInfo setter stores the shared calendar and sets up grid
 * selection and filtering. Initialize restores the saved range into the combos while the list is
 * marked as processing, so ProcessEvents reads false during those changes. When rows are grouped,
 * group headers are rows with child bands and leaf rows carry an Appointment in the Object column;
 * the row helpers walk that tree recursively to collect one kind or the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Text;

using System.Windows;
using System.Windows.Forms;
using System.Speech.Recognition;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Printing;

using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.Properties;

using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
using Resources = Pribedex.Applications.Selmezo.Properties.Resources;
namespace Pribedex.Applications.Selmezo
{
    public partial class ControlEventList : LocalizableControl
    {
        #region Private variables
        /// <summary>
        /// Column keys of band 0 of the grid; the Object column holds the Appointment itself and is
        /// what every row-to-appointment lookup reads.
        /// </summary>
        private const string COL_OBJECT = "Object";
        private const string COL_TYPE = "Type";
        private const string COL_COMPLETED = "Completed";
        private const string COL_TITLE = "Title";
        private const string COL_LOCATION = "Location";
        private const string COL_CALENDAR = "Calendar";
        private const string COL_START = "Start";
        private const string COL_END = "End";
        private const string COL_DURATION = "Duration";
        private const string COL_RECURRENCE = "Recurrence";
        private const string COL_RECURRENCE_SUMMARY = "Recurrence Summary";
        private const string COL_REMINDER = "Reminder";
        private const string COL_REMINDER_SUMMARY = "Reminder Summary";
        private const string COL_CATEGORY = "Category";
        private const string COL_PRIORITY = "Priority";
        private const string COL_DESCRIPTION = "Description";
        private const string COL_SORTABLE_DATE = "SortableDate";

        private const string KEY_COMPLETE = "Completed Events";
        private const string KEY_TITLE = "Title Events";
        private const string KEY_LOCATION = "Location Events";
        private const string KEY_CALENDAR = "Calendar Events";
        private const string KEY_START = "Start Events";
        private const string KEY_END = "End Events";
        private const string KEY_DURATION = "Duration Events";
        private const string KEY_RECURRENCE = "Recurrence Events";
        private const string KEY_RECURRENCE_SUMMARY = "Recurrence Summary Events";
        private const string KEY_DESCRIPTION = "Description Events";
        private const string KEY_REMINDER = "Reminder Events";
        private const string KEY_REMINDER_SUMMARY = "Reminder Summary Events";
        private const string KEY_CATEGORY = "Category Events";
        private const string KEY_PRIORITY = "Priority Events";

        /// <summary>
        /// Keys of tools in ultraToolbarsManager; InitializeStrings and Initialize look tools up by
        /// these exact strings, so renaming one here means renaming the tool too.
        /// </summary>
        private const string MENU_COLUMN_CHOOSER = "Column Chooser";
        private const string MENU_SHOW_GROUP_BY_BOX = "Show Group By Box Events";
        private const string MENU_SAVE_CURRENT_FILTER = "Save Current Filter Events";
        private const string MENU_LOAD_FILTER = "Load Filter Events";
        private const string MENU_FILTER = "Filter Events";
        private const string MENU_RESET_FILTER = "Reset Filter Events";
        private const string MENU_REFRESH_EVENT_LIST = "Refresh Event List";
        private const string MENU_EXPORT_TO_EXCEL = "Export to Excel Events";
        private const string MENU_NEW_EVENT = "New Event";

        /// <summary>
        /// Keys of the two status bar panels; InitializeStrings blanks both on each call.
        /// </summary>
        private const string STATUS_SELECTED = "Selected";
        private const string STATUS_DURATION = "Duration";
        
		/// <summary>
		/// Set to true in the finally block of Initialize, so it becomes true even when Initialize
		/// throws.
		/// </summary>
		private bool m_initialized = false;
        private string m_layoutFileNameEvents = "";

        /// <summary>
        /// Both dates start at today; Initialize or SearchEvents replace them with saved settings.
        /// </summary>
        private DateTime m_startDateEvents = DateTime.Today;
        private DateTime m_endDateEvents = DateTime.Today;

        private bool m_processEvents = true;
        private bool m_dataChangedWhileProcessingDisabled = true;

        private bool m_refreshWhileHidden = false;
        /// <summary>
        /// Read once when the control is created, so a later change to ReminderDateTimeFormat does
        /// not reach an existing list.
        /// </summary>
        private string m_format = ProgramSettings.ReminderDateTimeFormat;
        /// <summary>
        /// Starts as the thread's current culture and is replaced only by UpdateCulture.
        /// </summary>
        private CultureInfo m_culture = CultureInfo.CurrentCulture;

        /// <summary>
        /// These three are static, so every instance of the list shares the calendar, synchronizer
        /// and main form that was set last.
        /// </summary>
        // private static UltraCalendarInfo m_calendarInfo;  // declared in ControlEventList.SharedState.cs
        // private static CalendarSynchronizer m_synchronizer;  // declared in ControlEventList.SharedState.cs
        // private static FormMain m_mainForm;  // declared in ControlEventList.SharedState.cs

        private SortIndicator m_startEventsSortIndicator = SortIndicator.Ascending;
        private ButtonTool m_columnChooserTool;
        private Dictionary<Appointment, UltraGridRow> m_eventGridRowCache = new Dictionary<Appointment, UltraGridRow>();
        private Dictionary<Appointment, UltraDataRow> m_eventDataRowCache = new Dictionary<Appointment, UltraDataRow>();
        private Appointment m_excludeEvent = null;
        private bool m_clearSelections = false;

        private bool m_openOnDoubleClick = true;
        private bool m_refreshed = false;
        private bool m_expandAll;

        private System.ComponentModel.IContainer components;
        private ControlGrid ultraGridEvents;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceEvents;
        private System.Windows.Forms.ImageList imageList;
        private GridPrintDocument ultraGridPrintDocument;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter;
        private Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider ultraGridFilterUIProvider;
        private System.Windows.Forms.Panel panelEvents;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl ultraTabStripControlSearchResultsEvents;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.Panel panelEventsTop;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private System.Windows.Forms.Timer timerRefresh;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;
        private System.Windows.Forms.Timer timerTooltip;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorShowRangeEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDateRangeEvents;
        private ControlCalendarCombo ultraCalendarComboStartDateEvents;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorTextSearchEvents;
        private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButtonColumnsEvents;
        private ControlCalendarCombo ultraCalendarComboEndDateEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabelToEvents;
        #endregion

		#region Constructor
		/// <summary>
		/// InitializeComponent must run before InitializeStrings, because the latter indexes tools,
		/// combo items and status panels that only exist once the designer code has built them.
		/// </summary>
		public ControlEventList()
        {
            InitializeComponent();
            InitializeStrings();

            ultraTabStripControlSearchResultsEvents.Style = UltraTabControlStyle.WindowsXPFlat;
            // A default draw filter is installed here; the DrawFilter property can replace it
            // later.
            ultraGridEvents.DrawFilter = new GridDrawFilter();
        }
        #endregion

        #region Menu and Strings

        /// <summary>
        /// Localized text is applied only when the check passes; otherwise the designer captions
        /// stay in place.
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
                ultraToolbarsManager.Tools[MENU_REFRESH_EVENT_LIST].SharedProps.Caption = SR.GetString("REFRESH_EVENT_LIST");
                ultraToolbarsManager.Tools[MENU_EXPORT_TO_EXCEL].SharedProps.Caption = SR.GetString("EXPORT_TO_EXCEL");
                ultraToolbarsManager.Tools[MENU_NEW_EVENT].SharedProps.Caption = SR.GetString("NEW_EVENT");
                
                // Items are addressed by index, so the range combo must hold at least 17 items in
                // exactly this order. Only DisplayText changes; the item values that Initialize
                // compares against stay as they are.
                ultraComboEditorShowRangeEvents.Items[0].DisplayText = SR.GetString("TODAY");
                ultraComboEditorShowRangeEvents.Items[1].DisplayText = SR.GetString("TOMORROW");
                ultraComboEditorShowRangeEvents.Items[2].DisplayText = SR.GetString("THIS_WEEK");
                // One resource string is formatted with a day count, so items 3 to 8 read as the
                // next 7, 14, 31, 90, 180 and 365 days.
                ultraComboEditorShowRangeEvents.Items[3].DisplayText = String.Format(SR.GetString("THE_NEXT_N_DAYS"), 7);
                ultraComboEditorShowRangeEvents.Items[4].DisplayText = String.Format(SR.GetString("THE_NEXT_N_DAYS"), 14);
                ultraComboEditorShowRangeEvents.Items[5].DisplayText = String.Format(SR.GetString("THE_NEXT_N_DAYS"), 31);
                ultraComboEditorShowRangeEvents.Items[6].DisplayText = String.Format(SR.GetString("THE_NEXT_N_DAYS"), 90);
                ultraComboEditorShowRangeEvents.Items[7].DisplayText = String.Format(SR.GetString("THE_NEXT_N_DAYS"), 180);
                ultraComboEditorShowRangeEvents.Items[8].DisplayText = String.Format(SR.GetString("THE_NEXT_N_DAYS"), 365);
                ultraComboEditorShowRangeEvents.Items[9].DisplayText = SR.GetString("PREVIOUS_MONTH");
                ultraComboEditorShowRangeEvents.Items[10].DisplayText = SR.GetString("THIS_CALENDAR_MONTH");
                ultraComboEditorShowRangeEvents.Items[11].DisplayText = SR.GetString("THIS_CALENDAR_MONTH_AND_THE_NEXT");
                ultraComboEditorShowRangeEvents.Items[12].DisplayText = SR.GetString("NEXT_MONTH");
                ultraComboEditorShowRangeEvents.Items[13].DisplayText = SR.GetString("THIS_CALENDAR_YEAR");
                ultraComboEditorShowRangeEvents.Items[14].DisplayText = SR.GetString("A_RANGE_OF_DATES");
                ultraComboEditorShowRangeEvents.Items[15].DisplayText = SR.GetString("THE_SELECTED_DATES");
                ultraComboEditorShowRangeEvents.Items[16].DisplayText = SR.GetString("ALL_DATES");
                
                ultraLabelDateRangeEvents.Text = SR.GetString("DATE_RANGE_LABEL");
                ultraLabelToEvents.Text = SR.GetString("TO");
                ultraComboEditorTextSearchEvents.NullText = SR.GetString("SEARCH");
                ultraToolTipManager.GetUltraToolTip(ultraComboEditorTextSearchEvents).ToolTipText = SR.GetString("SEARCH_EVENTS_TOOLTIP");

                ultraStatusBar.Panels[STATUS_SELECTED].Text = "";
                ultraStatusBar.Panels[STATUS_DURATION].Text = "";
                
                // Captions change width with the language, so positions are recalculated after all
                // texts are set.
                UpdateControlPositions();
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Setting the calendar also configures the grid, so it should happen before the list is
        /// used. The Type column is hidden, and extended selection lets several rows be selected at
        /// once, which SelectedEvents then reads.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            set
            {
                m_calendarInfo = value;

                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_TYPE].Hidden = true;

                ultraGridEvents.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
                ultraGridEvents.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                ultraGridEvents.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                ultraGridEvents.DisplayLayout.RowSelectorImages.ActiveRowImage = Resources.arrow_selected;
            }
        }

        /// <summary>
        /// Errors here are shown to the user and swallowed, unlike most methods in this class,
        /// which record and rethrow them.
        /// </summary>
        public void UpdateCulture()
        {
            try
            {
                // The culture comes from the main form, and the list is rebuilt straight away so
                // dates are reformatted with it.
                m_culture = Utilities.MainForm.CurrentCulture;
                ForceRefreshEventList(false, false);
            }
            catch (Exception e)
            {
                ErrorHandler.DisplayError(e);
            }
        }

        public FormMain MainForm
        {
            set
            {
                m_mainForm = value;
            }
        }

        public string LayoutFileNameEvents
        {
            set
            {
                m_layoutFileNameEvents = value;
            }
        }
        
        /// <summary>
        /// Whether the list answers its own events: false while processing is switched off or
        /// while a change of its own (marked with AddCurrentProcessing) runs, so the range combo's
        /// handler setting the date combos is not taken as the user's edit of a range.
        /// </summary>
        new public bool ProcessEvents
        {
            get
            {
                return m_processEvents && m_processingInProgress.Count == 0;
            }
            set
            {
                m_processEvents = value;

                // The flag starts out true, so the first time processing is switched on once the
                // list has the calendar data (not the designer's, before it has) the list refreshes
                // even if no data change was recorded. After that, a refresh happens only when a
                // change arrived while processing was off.
                if (m_processEvents && m_calendarInfo != null && m_dataChangedWhileProcessingDisabled)
                {
                    RefreshEventList(false);
                    m_dataChangedWhileProcessingDisabled = false;
                }
            }
        }
        
        /// <summary>
        /// Returns false while either date combo has focus, so the Delete key is not treated as a
        /// request to delete appointments while a date is being edited.
        /// </summary>
        public bool ProcessDeleteKey
        {
            get
            {
                bool process = true;

                if (ultraCalendarComboStartDateEvents.Focused || ultraCalendarComboEndDateEvents.Focused)
                {
                    process = false;
                }

                return process;
            }
        }

        public bool RefreshWhileHidden
        {
            get
            {
                return m_refreshWhileHidden;
            }
            set
            {
                m_refreshWhileHidden = value;
            }
        }

        public Appointment ExcludeEvent
        {
            set
            {
                m_excludeEvent = value;
            }
        }

        public UltraGridPrintDocument PrintDocument
        {
            get
            {
                return ultraGridPrintDocument;
            }
        }

        public IUIElementDrawFilter DrawFilter
        {
            set
            {
                ultraGridEvents.DrawFilter = value;
            }
        }

        public bool ShowCompletedColumn
        {
            set
            {
                if (!value)
                {
                    ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_COMPLETED].Hidden = true;
                }
            }
        }

        public bool OpenOnDoubleClick
        {
            set
            {
                m_openOnDoubleClick = value;
            }
        }

        public bool ShowRowFilters
        {
            get
            {
                // Only an explicit True counts; Default or False both return false.
                return ultraGridEvents.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True ? true : false;
            }
            set
            {
                if (value)
                {
                    ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
                }
                else
                {
                    ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
                }
            }
        }

        public AutoFitStyle AutoFitStyle
        {
            set
            {
                ultraGridEvents.DisplayLayout.AutoFitStyle = value;
            }
            get
            {
                return ultraGridEvents.DisplayLayout.AutoFitStyle;
            }
        }
        /// <summary>
        /// Setting the combo value uses the item value, not the localized display text, so callers
        /// pass strings such as the ones Initialize compares against.
        /// </summary>
        public string ShowRange
        {
            set
            {
                ultraComboEditorShowRangeEvents.Value = value;
            }
        }

        /// <summary>
        /// Uses "as", so a row whose Object cell holds something other than an Appointment yields
        /// null instead of throwing; with no active row the result is also null.
        /// </summary>
        public Appointment ActiveAppointment
        {
            get
            {
                Appointment appointment = null;

                try
                {
                    UltraGridRow row = ultraGridEvents.ActiveRow;

                    if (row != null)
                    {
                        appointment = row.GetCellValue(COL_OBJECT) as Appointment;
                    }
                }

                catch (Exception e)
                {
                    ErrorHandler.StackError(e);
                    throw;
                }

                return appointment;
            }
        }

        public UltraDropDownButton ColumnButton
        {
            get
            {
                return ultraDropDownButtonColumnsEvents;
            }
        }

        public bool ColumnButtonVisible
        {
            get
            {
                return ultraDropDownButtonColumnsEvents.Visible;
            }
            set
            {
                ultraDropDownButtonColumnsEvents.Visible = value;
            }
        }

        /// <summary>
        /// Only leaf rows are considered, so a selected group header contributes nothing. The cast
        /// throws if a leaf's Object cell is not an Appointment.
        /// </summary>
        public List<Appointment> SelectedEvents
        {
            get
            {
                List<Appointment> events = new List<Appointment>();
                List<UltraGridRow> eventRows = new List<UltraGridRow>();

                GetEventRows(ultraGridEvents.Rows, ref eventRows);

                foreach (UltraGridRow row in eventRows)
                {
                    if (row.Selected)
                    {
                        Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT);

                        // The excluded appointment is compared by reference with !=; while
                        // ExcludeEvent is null, every selected appointment is returned.
                        if (appointment != m_excludeEvent)
                        {
                            events.Add(appointment);
                        }
                    }
                }

                return events;
            }
        }

        /// <summary>
        /// Group headers are recursed into and leaf rows are collected. For example, with rows
        /// grouped by Calendar into two groups of three appointments, six leaf rows are added and
        /// both headers are skipped. With no grouping, every top-level row is a leaf.
        /// </summary>
        private void GetEventRows(RowsCollection rows, ref List<UltraGridRow> eventRows)
        {
            try
            {
                foreach (UltraGridRow row in rows)
                {
                    if (row.ChildBands != null && row.ChildBands.Count > 0)
                    {
                        foreach (UltraGridChildBand childBand in row.ChildBands)
                        {
                            GetEventRows(childBand.Rows, ref eventRows);
                        }
                    }
                    else
                    {
                        eventRows.Add(row);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw e;
            }
        }

        /// <summary>
        /// Recursion stops at a collapsed header, so a nested header under a collapsed parent is
        /// left out even if it is itself expanded. The parent is added before its children, so the
        /// list is in top-down tree order.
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
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw e;
            }
        }

        /// <summary>
        /// Same walk as GetExpandedHeaderRows but ignoring the Expanded state, so every header at
        /// every level is collected, parents before children.
        /// </summary>
        private void GetAllHeaderRows(RowsCollection rows, ref List<UltraGridRow> headerRows)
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
                            GetAllHeaderRows(childBand.Rows, ref headerRows);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw e;
            }
        }
        #endregion

        #region Events

        public event EventHandler DeleteSelectedAppointments;
        public event MouseEventHandler RightClickEvent;
        public event EventHandler DoubleClickEvent;
        public event EventHandler AfterSelectChanged;
        public event EventHandler ListRefreshed;
        #endregion

        #region Initialize
        #pragma warning disable 672
        /// <summary>
        /// The whole setup runs between AddCurrentProcessing and RemoveCurrentProcessing, so the
        /// combo value changes below happen while ProcessEvents reads false.
        /// </summary>
        public void Initialize()
        #pragma warning restore 672
        {
            try
            {
                AddCurrentProcessing(MethodBase.GetCurrentMethod());

                // The saved range is compared as a literal item value, which is language
                // independent, unlike the display texts set in InitializeStrings.
                if (ProgramSettings.ViewEventListRange == "A range of dates")
                {
                    m_startDateEvents = ProgramSettings.ViewEventListStartDate;
                    m_endDateEvents = ProgramSettings.ViewEventListEndDate;

                    // A saved end earlier than the start, or the default DateTime (year 1) left
                    // when no end date was saved, is replaced by the start. For example, start 10
                    // March with end 1 January 0001 becomes a single-day range of 10 March.
                    if (m_endDateEvents < m_startDateEvents || m_endDateEvents.Year == 1)
                    {
                        m_endDateEvents = m_startDateEvents;
                    }
                }
                else if (ProgramSettings.ViewEventListRange == "All dates")
                {
                    // With no date limit, both date combos and the "to" label are hidden.
                    ultraCalendarComboStartDateEvents.Visible = false;
                    ultraCalendarComboEndDateEvents.Visible = false;
                    ultraLabelToEvents.Visible = false;
                }

                ultraComboEditorShowRangeEvents.Value = ProgramSettings.ViewEventListRange;
                // The range is applied to the date fields before the date combos are set below, so
                // the combos show the resolved start and end.
                UpdateEventDateRange();

                UpdateSearchItems(String.Empty);

                ultraCalendarComboStartDateEvents.Value = m_startDateEvents;
                ultraCalendarComboEndDateEvents.Value = m_endDateEvents;

                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());

                // The column chooser tool is cached, and the group-by toggle is checked to match
                // whether the grid's group-by box is currently visible.
                m_columnChooserTool = (ButtonTool)ultraToolbarsManager.Tools[MENU_COLUMN_CHOOSER];
                ((StateButtonTool)ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX]).Checked = !ultraGridEvents.DisplayLayout.GroupByBox.Hidden;
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
            finally
            {
                RemoveCurrentProcessing(MethodBase.GetCurrentMethod());
                m_initialized = true;
            }
        }

        #endregion

        #region Synchronizer
        public CalendarSynchronizer Synchronizer
        {
            set
            {
                m_synchronizer = value;
            }
        }
        #endregion

        #region Activate
        /// <summary>
        /// With a group header active, the first row under it is activated and selected instead.
        /// The ChildBands[0] check only looks at the first child band.
        /// </summary>
        public void Activate()
        {
            try
            {
                if (ultraGridEvents.ActiveRow != null)
                {
                    if (ultraGridEvents.ActiveRow.ChildBands != null && ultraGridEvents.ActiveRow.ChildBands[0].Rows.Count > 0)
                    {
                        UltraGridRow parentRow = ultraGridEvents.ActiveRow;

                        parentRow.ChildBands[0].Rows[0].Activate();
                        parentRow.ChildBands[0].Rows[0].Selected = true;
                    }
                    else
                    {
                        UltraGridRow r = ultraGridEvents.ActiveRow;

                        // Resetting ActiveRow to null first means r.Activate() changes the active
                        // row instead of finding that row already active.
                        ultraGridEvents.ActiveRow = null;

                        r.Activate();
                        r.Selected = true;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw e;
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// Copies only the grid's display layout, such as columns, sorting and grouping, from
        /// another list; data and date range are not copied.
        /// </summary>
        public void CopySettings(ControlEventList copyFrom)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    copyFrom.ultraGridEvents.DisplayLayout.Save(stream);
                    // Save leaves the stream positioned at its end, so it is rewound to the start,
                    // or Load would find nothing to read.
                    stream.Seek(0, SeekOrigin.Begin);
                    ultraGridEvents.DisplayLayout.Load(stream);
                    stream.Close();
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// A search uses the search date range and range from ProgramSettings, not the ones the
        /// list was showing before.
        /// </summary>
        public void SearchEvents(string searchText, string searchField)
        {
            try
            {
                ultraComboEditorTextSearchEvents.Text = searchText;

                m_startDateEvents = ProgramSettings.ViewEventSearchStartDate;
                m_endDateEvents = ProgramSettings.ViewEventSearchEndDate;
                ultraComboEditorShowRangeEvents.Value = ProgramSettings.ViewEventSearchRange;

                UpdateSearchItems(searchText);
                // The text is read back from the combo rather than taken from searchText, so
                // whatever the combo holds after UpdateSearchItems is what gets searched.
                RefreshEventSearchResults(ultraComboEditorTextSearchEvents.Text, searchField);
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        public void Search(string searchText, string searchField, string searchType)
        {
            try
            {
                // Only the "Events" search type is handled; any other value returns without doing
                // anything.
                if (searchType == "Events")
                {
                    SearchEvents(searchText, searchField);
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        #endregion

        #region Select
        
        /// <summary>
        /// Selection goes through Utilities.SelectAppointments with the shared calendar, not
        /// through grid row selection. Leaf rows hidden by a filter are skipped, and ExcludeEvent
        /// is not applied here, unlike in SelectedEvents.
        /// </summary>
        public void SelectAllEvents()
        {
            try
            {
                if (ultraGridEvents.Rows != null)
                {
                    List<Appointment> appointments = new List<Appointment>();
                    List<UltraGridRow> eventRows = new List<UltraGridRow>();

                    GetEventRows(ultraGridEvents.Rows, ref eventRows);

                    foreach (UltraGridRow row in eventRows)
                    {
                        if (!row.IsFilteredOut)
                        {
                            Appointment appointment = (Appointment)row.GetCellValue(COL_OBJECT);
                            appointments.Add(appointment);
                        }
                    }

                    Utilities.SelectAppointments(appointments, m_calendarInfo);
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }
        #endregion

        #region Save Events
        /// <summary>
        /// Writes the current grid layout as XML to the path set through LayoutFileNameEvents; no
        /// exception leaves this method.
        /// </summary>
        public void SaveEventsLayout()
        {
            try
            {
                ultraGridEvents.DisplayLayout.SaveAsXml(m_layoutFileNameEvents);
            }
            catch { }
        }
        #endregion

    }
}
