using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window: the hub that the program's screens reach through <see cref="Utilities.MainForm"/>.
    /// It hosts the shared data (categories, priorities, locations, custom fields, day backgrounds,
    /// and in its other pieces the calendar data and the contacts), the main menu and the status bar.
    /// </summary>
    /// <remarks>
    /// The pieces of this class that need the calendar data and the views are kept in
    /// FormMain.Calendar.cs, so that this piece builds on its own; the partial methods below are
    /// the places where those pieces join in.
    /// </remarks>
    public partial class FormMain : LocalizableForm
    {
        #region Constants

        /// <summary>File of the event locations, in the data folder.</summary>
        public const string LOCATIONS_FILE = "Locations.bin";

        /// <summary>Option set of the "N Weeks" tools of the month view.</summary>
        private const string OPTIONSET_WEEKS = "MonthViewWeeks";

        /// <summary>Option set of the day view time slot tools.</summary>
        private const string OPTIONSET_DAY_TIME_SLOT = "DayViewTimeSlot";

        /// <summary>Option set of the week view time slot tools.</summary>
        private const string OPTIONSET_WEEK_TIME_SLOT = "WeekViewTimeSlot";

        /// <summary>Time slot lengths, in minutes, offered in the View menu.</summary>
        private static readonly int[] TIME_SLOT_LENGTHS = { 1, 2, 3, 4, 5, 6, 10, 12, 15, 20, 30, 60 };

        #endregion

        #region Static members

        /// <summary>
        /// The methods now running a change that other screens must not answer as a user change
        /// (see <see cref="AddCurrentProcessing"/>).
        /// </summary>
        private static readonly List<MethodBase> m_currentProcessing = new List<MethodBase>();

        /// <summary>
        /// Gets a value indicating whether the screens may answer their own events: false while a
        /// method marked with <see cref="AddCurrentProcessing"/> is running.
        /// </summary>
        public static bool AllowLocalProcessing
        {
            get
            {
                lock (m_currentProcessing)
                {
                    return m_currentProcessing.Count == 0;
                }
            }
        }

        /// <summary>
        /// Marks the start of a change made by the program itself; until the matching
        /// <see cref="RemoveCurrentProcessing"/>, <see cref="AllowLocalProcessing"/> is false.
        /// </summary>
        /// <param name="method">The method making the change.</param>
        public static void AddCurrentProcessing(MethodBase method)
        {
            lock (m_currentProcessing)
            {
                m_currentProcessing.Add(method);
            }
        }

        /// <summary>
        /// Marks the end of a change started with <see cref="AddCurrentProcessing"/>.
        /// </summary>
        /// <param name="method">The method that made the change.</param>
        public static void RemoveCurrentProcessing(MethodBase method)
        {
            lock (m_currentProcessing)
            {
                m_currentProcessing.Remove(method);
            }
        }

        #endregion

        #region Fields

        private bool m_isInitialized = false;
        private bool m_isDisposing = false;
        private bool m_enableTooltips = true;
        private bool m_processEventsListView = true;
        private string m_currentStatus = string.Empty;
        private string m_mainFormCalendarAccessDescription = string.Empty;
        private DateTime m_lastActivity = DateTime.Now;
        private Form m_tooltipForm = null;
        private SynchronizationContext m_synchronizationContext = null;

        private EventLocations m_locations = new EventLocations();
        private CalendarSynchronizer m_synchronizer = null;

        private System.ComponentModel.IContainer components = null;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Top;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabelStatus;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormMain"/> class: builds the window and
        /// loads the data from the data folder.
        /// </summary>
        public FormMain()
        {
            // The pieces built below reach the main window through Utilities.MainForm.
            Utilities.MainForm = this;
            InitializeComponent();

            m_synchronizationContext = SynchronizationContext.Current;
            if (m_synchronizationContext == null)
            {
                m_synchronizationContext = new WindowsFormsSynchronizationContext();
            }

            LoadData();
            InitializeViews();
            InitializePanes();
            InitializeCalendarList();
            InitializeLists();

            // The bars dock first (across the whole width), the side panes within what they leave.
            this._FormMain_Toolbars_Dock_Area_Top.SendToBack();
            this.statusStrip.SendToBack();
            // The menus are all made: they take their captions from the language file.
            InitializeStrings();

            m_isInitialized = true;
        }

        /// <summary>
        /// Builds the window: the menu and tool bars, the status bar and the area of the views.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolbarsManager = new UltraToolbarsManager(this.components);
            this._FormMain_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabelStatus = new ToolStripStatusLabel();

            this.SuspendLayout();

            // The views are child windows that fill what the bars leave.
            this.IsMdiContainer = true;

            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Spring = true;
            this.toolStripStatusLabelStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.statusStrip.Items.Add(this.toolStripStatusLabelStatus);
            this.statusStrip.Name = "statusStrip";

            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            InitializeMenu();

            // The menu bar is shown in the dock area at the top.
            this._FormMain_Toolbars_Dock_Area_Top.Name = "_FormMain_Toolbars_Dock_Area_Top";
            this._FormMain_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;

            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Top);
            this.Controls.Add(this.statusStrip);

            this.Text = Application.ProductName.Length > 0 ? Application.ProductName : "Selmezo";
            this.Name = "FormMain";
            this.ClientSize = new Size(1000, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates the main menu bar and the state tools that <see cref="CheckMenuItem"/> checks:
        /// the number of weeks in the month view and the time slot lengths of the day and week views.
        /// </summary>
        private void InitializeMenu()
        {
            this.ultraToolbarsManager.OptionSets.Add(OPTIONSET_WEEKS);
            this.ultraToolbarsManager.OptionSets.Add(OPTIONSET_DAY_TIME_SLOT);
            this.ultraToolbarsManager.OptionSets.Add(OPTIONSET_WEEK_TIME_SLOT);

            PopupMenuTool weeksMenu = new PopupMenuTool("Weeks");
            weeksMenu.SharedProps.Caption = "Weeks";
            PopupMenuTool dayTimeSlotMenu = new PopupMenuTool("Day View Time Slot Length");
            dayTimeSlotMenu.SharedProps.Caption = "Day View Time Slot Length";
            PopupMenuTool weekTimeSlotMenu = new PopupMenuTool("Week View Time Slot Length");
            weekTimeSlotMenu.SharedProps.Caption = "Week View Time Slot Length";

            List<ToolBase> tools = new List<ToolBase>();
            for (int weeks = 1; weeks <= 16; weeks++)
            {
                tools.Add(CreateStateTool(weeks == 1 ? "1 Week" : weeks + " Weeks", OPTIONSET_WEEKS));
            }
            foreach (int minutes in TIME_SLOT_LENGTHS)
            {
                string unit = minutes == 1 ? " Minute" : " Minutes";
                tools.Add(CreateStateTool("Day View Time Slot Length " + minutes + unit, OPTIONSET_DAY_TIME_SLOT));
                tools.Add(CreateStateTool("Week View Time Slot Length " + minutes + unit, OPTIONSET_WEEK_TIME_SLOT));
            }
            this.ultraToolbarsManager.Tools.AddRange(tools.ToArray());
            this.ultraToolbarsManager.Tools.AddRange(new ToolBase[] { weeksMenu, dayTimeSlotMenu, weekTimeSlotMenu });

            foreach (ToolBase tool in tools)
            {
                StateButtonTool stateTool = (StateButtonTool)tool;
                if (stateTool.OptionSetKey == OPTIONSET_WEEKS)
                {
                    weeksMenu.Tools.AddTool(tool.Key);
                }
                else if (stateTool.OptionSetKey == OPTIONSET_DAY_TIME_SLOT)
                {
                    dayTimeSlotMenu.Tools.AddTool(tool.Key);
                }
                else
                {
                    weekTimeSlotMenu.Tools.AddTool(tool.Key);
                }
            }

            // The commands the other pieces answer (ProcessToolClick, ProcessViewToolClick).
            string[] editCommands = { "Undo", "Delete" };
            string[] viewCommands = { "Day View", "Week View", "Month View", "Year View", "Timeline View", "Go To Today", "Go To Date", "Desktop Calendar", "Mini Desktop Calendar" };
            PopupMenuTool editMenu = CreateMenu("Edit", editCommands);
            PopupMenuTool viewMenu = CreateMenu("View", viewCommands);
            PopupMenuTool toolsMenu = CreateMenu("Tools", new string[] { "Options", "Custom Fields" });
            PopupMenuTool fileMenu = CreateMenu("File", new string[0]);
            PopupMenuTool helpMenu = CreateMenu("Help", new string[0]);
            foreach (string key in new string[] { weeksMenu.Key, dayTimeSlotMenu.Key, weekTimeSlotMenu.Key })
            {
                viewMenu.Tools.AddTool(key);
            }

            UltraToolbar mainMenu = new UltraToolbar("MainMenu");
            mainMenu.IsMainMenuBar = true;
            mainMenu.DockedPosition = DockedPosition.Top;
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { mainMenu });
            mainMenu.Tools.AddToolRange(new string[] { fileMenu.Key, editMenu.Key, viewMenu.Key, toolsMenu.Key, helpMenu.Key });
            InitializeMenuCommands();
        }

        /// <summary>
        /// Adds the given commands to the end of a menu that <see cref="InitializeMenu"/> made.
        /// </summary>
        private void AddMenuCommands(string menuKey, params string[] commands)
        {
            PopupMenuTool menu = (PopupMenuTool)this.ultraToolbarsManager.Tools[menuKey];
            foreach (string command in commands)
            {
                ButtonTool button = new ButtonTool(command);
                button.SharedProps.Caption = command;
                this.ultraToolbarsManager.Tools.Add(button);
                menu.Tools.AddTool(command);
            }
        }

        /// <summary>
        /// Creates a popup menu with a button tool for each command (captioned with its key).
        /// </summary>
        private PopupMenuTool CreateMenu(string key, string[] commands)
        {
            PopupMenuTool menu = new PopupMenuTool(key);
            menu.SharedProps.Caption = key;
            this.ultraToolbarsManager.Tools.Add(menu);
            AddMenuCommands(key, commands);
            return menu;
        }

        /// <summary>
        /// Creates a state button tool in the given option set, captioned with its key.
        /// </summary>
        private static StateButtonTool CreateStateTool(string key, string optionSetKey)
        {
            StateButtonTool tool = new StateButtonTool(key);
            tool.SharedProps.Caption = key;
            tool.OptionSetKey = optionSetKey;
            return tool;
        }

        #endregion

        #region Joining pieces

        /// <summary>
        /// Gives the folder of the data files (the settings' data location, in FormMain.Calendar.cs).
        /// </summary>
        partial void GetDataFolder(ref string folder);

        /// <summary>
        /// Loads the program's own data: settings-backed categories, priorities, custom fields and
        /// day backgrounds (FormMain.Data.cs).
        /// </summary>
        partial void LoadProgramData(string folder);

        /// <summary>
        /// Saves the settings and the program's own data (FormMain.Data.cs).
        /// </summary>
        partial void SaveProgramData(string folder);

        /// <summary>
        /// Loads the data that needs the calendar: the calendar data and the contacts.
        /// </summary>
        partial void LoadCalendarData(string folder);

        /// <summary>
        /// Saves the data that needs the calendar: the calendar data and the contacts.
        /// </summary>
        partial void SaveCalendarData();

        /// <summary>
        /// Puts the views (day, week, month, lists, details) into the window.
        /// </summary>
        partial void InitializeViews();

        /// <summary>
        /// Puts the side panes (the calendar list, the details pane) into the window.
        /// </summary>
        partial void InitializePanes();

        /// <summary>
        /// Puts the calendar list pane into the window (FormMain.Panes.cs).
        /// </summary>
        partial void InitializeCalendarList();

        /// <summary>
        /// Adds the number of calendar items to the status bar text.
        /// </summary>
        partial void AppendItemCounts(ref string statusText);

        /// <summary>
        /// Answers a menu or toolbar click that needs the calendar or the views.
        /// </summary>
        partial void ProcessToolClick(string key);

        /// <summary>
        /// Answers a menu or toolbar click that changes the view.
        /// </summary>
        partial void ProcessViewToolClick(string key);

        /// <summary>
        /// Answers a menu or toolbar click that opens one of the program's screens (FormMain.Screens.cs).
        /// </summary>
        partial void ProcessScreenToolClick(string key);

        /// <summary>
        /// Puts the item lists (events, tasks, notes, contacts) into the window (FormMain.Lists.cs).
        /// </summary>
        partial void InitializeLists();

        /// <summary>
        /// Answers a menu or toolbar click that shows an item list or the search (FormMain.Lists.cs).
        /// </summary>
        partial void ProcessListToolClick(string key);

        /// <summary>
        /// Adds the commands of the other pieces to the menus (with <see cref="AddMenuCommands"/>):
        /// printing, import/export and backup, outside calendars, help.
        /// </summary>
        private void InitializeMenuCommands()
        {
            InitializePrintCommands();
            InitializeDataCommands();
            InitializeSyncCommands();
            InitializeHelpCommands();
        }

        /// <summary>Adds the print commands to the File menu (FormMain.Print.cs).</summary>
        partial void InitializePrintCommands();

        /// <summary>Answers the print commands (FormMain.Print.cs).</summary>
        partial void ProcessPrintToolClick(string key);

        /// <summary>Adds the import, export, backup and archive commands to the File menu (FormMain.ImportExport.cs).</summary>
        partial void InitializeDataCommands();

        /// <summary>Answers the import, export, backup and archive commands (FormMain.ImportExport.cs).</summary>
        partial void ProcessDataToolClick(string key);

        /// <summary>Adds the commands that add and sync outside calendars, tasks and contacts (FormMain.Sync.cs).</summary>
        partial void InitializeSyncCommands();

        /// <summary>Answers the commands that add and sync outside calendars, tasks and contacts (FormMain.Sync.cs).</summary>
        partial void ProcessSyncToolClick(string key);

        /// <summary>Adds the Help menu's commands and the wizard and translation screens (FormMain.Help.cs).</summary>
        partial void InitializeHelpCommands();

        /// <summary>Answers the Help menu's commands and the wizard and translation screens (FormMain.Help.cs).</summary>
        partial void ProcessHelpToolClick(string key);

        /// <summary>
        /// Starts the work that runs beside the window (the reminder checks) once it is shown.
        /// </summary>
        partial void StartBackgroundWork();

        #endregion

        #region Properties

        /// <summary>
        /// Gets the folder that holds the data files. Until the settings name one, the folder
        /// "Data" beside the program (as the settings' own default).
        /// </summary>
        public string DataFolder
        {
            get
            {
                string folder = null;
                GetDataFolder(ref folder);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Data");
                }
                return folder;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window has finished loading its data.
        /// Settings are only written once this is true.
        /// </summary>
        public bool IsInitialized
        {
            get { return m_isInitialized; }
            set { m_isInitialized = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window is closing down; the screens stop
        /// answering their events then.
        /// </summary>
        public bool IsDisposing
        {
            get { return m_isDisposing; }
            set { m_isDisposing = value; }
        }

        /// <summary>
        /// Gets the event locations.
        /// </summary>
        public EventLocations Locations
        {
            get { return m_locations; }
        }

        /// <summary>
        /// Gets the calendar synchronizer (created on first use).
        /// </summary>
        public CalendarSynchronizer Synchronizer
        {
            get
            {
                if (m_synchronizer == null)
                {
                    m_synchronizer = new CalendarSynchronizer();
                }
                return m_synchronizer;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the calendar views show item tooltips.
        /// Turning them off hides a tooltip that is showing.
        /// </summary>
        public bool EnableTooltips
        {
            get { return m_enableTooltips; }
            set
            {
                m_enableTooltips = value;
                if (!value)
                {
                    HideTooltip();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the event list answers calendar changes;
        /// turned off while a batch of changes comes from the database.
        /// </summary>
        public bool ProcessEventsListView
        {
            get { return m_processEventsListView; }
            set { m_processEventsListView = value; }
        }

        /// <summary>
        /// Gets the culture the lists format dates and numbers with.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentCulture; }
        }

        /// <summary>
        /// Gets or sets the text that describes the access the user has to the calendars of the
        /// main window (shown on new events); empty when there is nothing to tell.
        /// </summary>
        public string MainFormCalendarAccessDescription
        {
            get { return m_mainFormCalendarAccessDescription; }
            set { m_mainFormCalendarAccessDescription = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Gets the synchronization context of the window's thread, for posting work to it.
        /// </summary>
        public SynchronizationContext SynchronizationContext
        {
            get { return m_synchronizationContext; }
        }

        /// <summary>
        /// Gets a value indicating whether a modal dialog of the program is open.
        /// </summary>
        public bool IsModalFormActive
        {
            get
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != this && form.Visible && form.Modal)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the time the user last worked with the program.
        /// </summary>
        public DateTime LastActivity
        {
            get { return m_lastActivity; }
        }

        /// <summary>
        /// Gets the status text now shown.
        /// </summary>
        public string CurrentStatus
        {
            get { return m_currentStatus; }
        }

        #endregion

        #region Data

        /// <summary>
        /// Loads the data from the data folder: the event locations here, the rest in the other
        /// pieces (categories, priorities, custom fields and day backgrounds; the calendar data).
        /// </summary>
        private void LoadData()
        {
            string folder = this.DataFolder;
            try
            {
                Directory.CreateDirectory(folder);
                m_locations.FileName = Path.Combine(folder, LOCATIONS_FILE);
                m_locations.Load(m_locations.FileName);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }

            LoadProgramData(folder);
            LoadCalendarData(folder);
        }

        /// <summary>
        /// Writes the settings and all data files now.
        /// </summary>
        public void SaveSettingsAndData()
        {
            try
            {
                string folder = this.DataFolder;
                Directory.CreateDirectory(folder);
                m_locations.FileName = Path.Combine(folder, LOCATIONS_FILE);
                m_locations.Save();

                // The lists' and the desktop calendar's layouts go to the settings folder with the settings.
                SaveListLayouts();
                SaveProgramData(folder);
                SaveCalendarData();
                SaveDesktopCalendarLayout();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Menu and status bar

        /// <summary>
        /// Checks the state tool of the menu with the given key (the other tools of its option
        /// set are unchecked); keys that are not state tools are ignored.
        /// </summary>
        /// <param name="key">The tool key, e.g. "2 Weeks".</param>
        public void CheckMenuItem(string key)
        {
            try
            {
                if (this.ultraToolbarsManager.Tools.Exists(key) &&
                    this.ultraToolbarsManager.Tools[key] is StateButtonTool)
                {
                    // The tool's option set unchecks the other tools of the set.
                    ((StateButtonTool)this.ultraToolbarsManager.Tools[key]).Checked = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the state tool with the given key is checked.
        /// </summary>
        public bool IsMenuItemChecked(string key)
        {
            return this.ultraToolbarsManager.Tools.Exists(key) &&
                this.ultraToolbarsManager.Tools[key] is StateButtonTool &&
                ((StateButtonTool)this.ultraToolbarsManager.Tools[key]).Checked;
        }

        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                ResetIdleTime();
                ProcessToolClick(e.Tool.Key);
                ProcessViewToolClick(e.Tool.Key);
                ProcessScreenToolClick(e.Tool.Key);
                ProcessListToolClick(e.Tool.Key);
                ProcessPrintToolClick(e.Tool.Key);
                ProcessDataToolClick(e.Tool.Key);
                ProcessSyncToolClick(e.Tool.Key);
                ProcessHelpToolClick(e.Tool.Key);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Shows a status text (e.g. "Syncing with server", "Ready") in the status bar.
        /// </summary>
        /// <param name="status">The text to show.</param>
        public void SetCurrentStatus(string status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetCurrentStatus), status);
                return;
            }
            m_currentStatus = status == null ? string.Empty : status;
            UpdateStatusBar();
        }

        /// <summary>
        /// Refreshes the status bar: the current status and the number of calendar items.
        /// </summary>
        public void UpdateStatusBar()
        {
            // The items are counted once, for this status bar and the desktop calendar's.
            string counts = string.Empty;
            AppendItemCounts(ref counts);
            this.toolStripStatusLabelStatus.Text = string.Format("{0}    {1}", m_currentStatus, counts).Trim();
            if (m_desktopCalendar != null && !m_desktopCalendar.IsDisposed)
            {
                m_desktopCalendar.UpdateStatusBar(m_currentStatus, string.Empty, counts, string.Empty, string.Empty);
            }
        }

        #endregion

        #region Tooltips, keys and idle time

        /// <summary>
        /// Hides the item tooltip if one is showing.
        /// </summary>
        public void HideTooltip()
        {
            if (m_tooltipForm != null)
            {
                if (!m_tooltipForm.IsDisposed)
                {
                    m_tooltipForm.Close();
                }
                m_tooltipForm = null;
            }
        }

        /// <summary>
        /// Notes that the user is working with the program now.
        /// </summary>
        public void ResetIdleTime()
        {
            m_lastActivity = DateTime.Now;
        }

        /// <summary>
        /// Sends keystrokes (in <see cref="SendKeys"/> form, e.g. "{ESC}") to the active control.
        /// </summary>
        /// <param name="keys">The keystrokes.</param>
        public void SendKeyString(string keys)
        {
            SendKeys.Send(keys);
        }

        #endregion

        #region Closing

        /// <summary>
        /// Starts the background work once the window is on screen (it calls back through Invoke).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            StartBackgroundWork();
        }

        /// <summary>
        /// Saves everything and ends the program.
        /// </summary>
        public void ExitAndUnload()
        {
            SaveSettingsAndData();
            m_isDisposing = true;
            Close();
            Application.Exit();
        }

        /// <summary>
        /// Saves everything and starts the program again (after options that need a restart).
        /// </summary>
        public void Restart()
        {
            SaveSettingsAndData();
            m_isDisposing = true;
            Application.Restart();
        }

        /// <summary>
        /// Saves the data when the window closes; a close by the user may only hide it to the
        /// task tray (FormMain.Tray.cs).
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && !m_isDisposing && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = HideToTaskTray();
            if (!e.Cancel && !m_isDisposing)
            {
                SaveSettingsAndData();
                m_isDisposing = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_isDisposing = true;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
