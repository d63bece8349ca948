using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The calendar properties window's construction: the sync type keys, the state its other
    /// pieces share, the controls InitializeComponent creates (settings, event defaults and
    /// sync tabs, the buttons), and the filling of the controls from the calendar.
    /// </summary>
    public partial class FormCalendarProperties : LocalizableForm
    {
        #region Constants

        /// <summary>The key of the sync type that keeps the calendar on this computer only.</summary>
        public const string SYNC_DO_NOT_SYNC = "Do Not Sync";
        /// <summary>The key of the sync type that shares the calendar with other computers.</summary>
        public const string SYNC_SHARE = "Share";
        /// <summary>The key of the sync type that publishes the calendar to a file or address.</summary>
        public const string SYNC_PUBLISH = "Publish";
        /// <summary>The key of the sync type that subscribes to a calendar file or address.</summary>
        public const string SYNC_SUBSCRIBE = "Subscribe";
        /// <summary>The key of the sync type that syncs both ways with a file or address.</summary>
        public const string SYNC_FILE = "File";
        /// <summary>The key of the sync type that syncs with a Google calendar.</summary>
        public const string SYNC_GOOGLE = "Google";
        /// <summary>The key of the sync type that syncs with Outlook.</summary>
        public const string SYNC_OUTLOOK = "Outlook";
        /// <summary>The key of the sync type that syncs with Exchange.</summary>
        public const string SYNC_EXCHANGE = "Exchange";

        #endregion

        #region State

        private FormMain m_mainForm;
        private Owner m_calendar;
        private Categories m_categories;
        private Appointment m_appointment;
        private AppearanceBase m_originalAppearance;
        private CalendarData m_originalSettings;
        private CalendarSynchronizer m_synchronizer;
        private bool m_processEvents = true;
        private bool m_enableGoogleSync = true;
        private bool m_syncInProgress;
        private bool m_deleteCalendar;

        #endregion

        #region Controls

        private IContainer components;
        private ControlAppearanceProperties controlAppearanceProperties;
        private ControlEventActions controlEventActions;
        private ControlPriorityCombo controlPriorityCombo;
        private SyncSettingsControl controlPublishSettings;
        private SyncSettingsControl controlSubscribeSettings;
        private SyncSettingsControl controlPublishSubscribeSettings;
        private Panel panelEventDefaultsTop;
        private Panel panelEventDefaultsBottom;
        private UltraButton ultraButtonCancel;
        private UltraButton ultraButtonDelete;
        private UltraButton ultraButtonGoogleSyncNow;
        private UltraButton ultraButtonHelp;
        private UltraButton ultraButtonOK;
        private UltraButton ultraButtonOutlookSync;
        private UltraButton ultraButtonSyncNowExchange;
        private UltraCheckEditor ultraCheckEditorApplyDefaults;
        private UltraCheckEditor ultraCheckEditorGlobalDefaults;
        private UltraCheckEditor ultraCheckEditorGoogleAutoSync;
        private UltraCheckEditor ultraCheckEditorGoogleIncludeReminders;
        private UltraCheckEditor ultraCheckEditorIncludeContacts;
        private UltraCheckEditor ultraCheckEditorIncludeReminders;
        private UltraCheckEditor ultraCheckEditorOldEvents;
        private UltraCheckEditor ultraCheckEditorOutlookReminders;
        private UltraCheckEditor ultraCheckEditorOverride;
        private UltraCheckEditor ultraCheckEditorShowOccurrence;
        private UltraCheckEditor ultraCheckEditorShowWarningLabel;
        private UltraCheckEditor ultraCheckEditorShowWarningPopup;
        private UltraCheckEditor ultraCheckEditorSyncColor;
        private UltraComboEditor ultraComboEditorCategories;
        private UltraComboEditor ultraComboEditorDuration;
        private UltraComboEditor ultraComboEditorExchangeSyncDir;
        private UltraComboEditor ultraComboEditorGroup;
        private UltraComboEditor ultraComboEditorLocation;
        private UltraComboEditor ultraComboEditorOutlookSync;
        private UltraComboEditor ultraComboEditorOutlookSyncDirection;
        private UltraComboEditor ultraComboEditorRecurrencePattern;
        private UltraComboEditor ultraComboEditorStartTime;
        private UltraComboEditor ultraComboEditorSyncDirection;
        private UltraDesktopAlert ultraDesktopAlert;
        private UltraFormattedLinkLabel ultraFormattedLinkLabelSyncDirInfo;
        private UltraGroupBox ultraGroupBoxAppearance;
        private UltraGroupBox ultraGroupBoxConflicts;
        private UltraGroupBox ultraGroupBoxGoogleOptions;
        private UltraGroupBox ultraGroupBoxOutlookSync;
        private UltraGroupBox ultraGroupBoxSyncOptionsExchange;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabelCalendarGroup;
        private UltraLabel ultraLabelCalendarName;
        private UltraLabel ultraLabelCategory;
        private UltraLabel ultraLabelConflictWarning;
        private UltraLabel ultraLabelDays;
        private UltraLabel ultraLabelDefaultEventLength;
        private UltraLabel ultraLabelDefaultTitle;
        private UltraLabel ultraLabelEventDefaults;
        private UltraLabel ultraLabelGoogleSyncDirection;
        private UltraLabel ultraLabelGoogleSyncOnComputer;
        private UltraLabel ultraLabelInfoOutlook;
        private UltraLabel ultraLabelLastGoogleSync;
        private UltraLabel ultraLabelLastSync;
        private UltraLabel ultraLabelLastSyncedWithExchange;
        private UltraLabel ultraLabelLocation;
        private UltraLabel ultraLabelMailboxName;
        private UltraLabel ultraLabelNoOutlook;
        private UltraLabel ultraLabelOutlookSyncDirection;
        private UltraLabel ultraLabelOutlookSyncFrequency;
        private UltraLabel ultraLabelOutlookWait;
        private UltraLabel ultraLabelPermission;
        private UltraLabel ultraLabelRecurrencePattern;
        private UltraLabel ultraLabelStartTime;
        private UltraLabel ultraLabelSyncDirectionExchange;
        private UltraListView ultraListViewSyncType;
        private UltraNumericEditor ultraNumericEditorOldEvents;
        private UltraPanel ultraPanelTop;
        private UltraTabControl ultraTabControl;
        private UltraTabControl ultraTabControlSync;
        private UltraTextEditor ultraTextEditorCalendarName;
        private UltraTextEditor ultraTextEditorDefaultTitle;
        private UltraTextEditor ultraTextEditorGoogleSyncOnComputer;
        private UltraToolTipManager ultraToolTipManager;

        #endregion

        /// <summary>
        /// Creates the window on a calendar of the main window.
        /// </summary>
        /// <param name="mainForm">The main window.</param>
        /// <param name="calendar">The calendar whose properties are edited.</param>
        public FormCalendarProperties(FormMain mainForm, Owner calendar)
        {
            m_mainForm = mainForm;
            m_calendar = calendar;
            m_categories = mainForm.Categories;
            m_synchronizer = mainForm.Synchronizer;
            if (Utilities.GetCalendarData(calendar) == null)
                calendar.Tag = new SerializableCalendarData(new CalendarData());
            m_originalAppearance = (AppearanceBase)calendar.HeaderAppearance.Clone();
            m_originalSettings = ProtoBuf.Serializer.DeepClone(Utilities.GetCalendarData(calendar));

            InitializeComponent();
            InitializeStrings();
            InitializeControls();
        }

        /// <summary>
        /// Gets a value indicating whether the user asked for the calendar to be deleted.
        /// </summary>
        public bool DeleteCalendar
        {
            get { return m_deleteCalendar; }
        }

        /// <summary>
        /// Fills the controls from the calendar: name and group, appearance, conflict handling,
        /// the event defaults and the sync settings. Handling of the sync list is off meanwhile.
        /// </summary>
        private void InitializeControls()
        {
            m_processEvents = false;
            try
            {
                CalendarData calData = Utilities.GetCalendarData(m_calendar);
                EventDefaultSettings defaults = calData.EventDefaults;

                // The preview appointment is made by InitializeStrings once the strings are read.
                if (m_appointment == null)
                {
                    m_appointment = new Appointment(DateTime.Now, DateTime.Now.AddHours(1));
                    m_appointment.Subject = "Preview";
                    m_appointment.Owner = m_calendar;
                    m_appointment.Tag = new SerializableEventData(ProtoBuf.Serializer.DeepClone(defaults.Data));
                }

                // The sync types, in English when no strings are read.
                if (ultraListViewSyncType.Items.Count == 0)
                {
                    foreach (string key in new string[] { SYNC_DO_NOT_SYNC, SYNC_SHARE, SYNC_PUBLISH, SYNC_SUBSCRIBE, SYNC_FILE, SYNC_GOOGLE, SYNC_OUTLOOK, SYNC_EXCHANGE })
                        ultraListViewSyncType.Items.Add(key, key);
                    ultraListViewSyncType.Items[SYNC_EXCHANGE].Visible = false;
                }

                ultraTextEditorCalendarName.Text = m_calendar.Name;
                ultraComboEditorGroup.Items.Clear();
                foreach (Owner owner in m_calendar.CalendarInfo.Owners)
                {
                    CalendarData data = Utilities.GetCalendarData(owner);
                    if (data != null && data.GroupName.Length > 0 && ultraComboEditorGroup.Items.ValueList.FindByDataValue(data.GroupName) == null)
                        ultraComboEditorGroup.Items.Add(data.GroupName, data.GroupName);
                }
                ultraComboEditorGroup.Text = calData.GroupName;

                controlAppearanceProperties.Appearance = (AppearanceBase)m_calendar.HeaderAppearance.Clone();
                ultraCheckEditorShowWarningLabel.Checked = defaults.ShowConflictWarningLabel;
                ultraCheckEditorShowWarningPopup.Checked = defaults.ShowConflictWarningPopup;

                // Event defaults
                ultraTextEditorDefaultTitle.Text = defaults.Title;
                ultraComboEditorLocation.Text = defaults.Location;
                ultraComboEditorDuration.Value = defaults.EventLength;
                if (defaults.EventStartTimeTicks < 0)
                    ultraComboEditorStartTime.SelectedIndex = 0;
                else
                    ultraComboEditorStartTime.Text = Utilities.GetShortTimeString(DateTime.Today.AddTicks(defaults.EventStartTimeTicks));
                switch (defaults.RecurrenceType)
                {
                    case EventDefaultSettings.RecurrencePatternType.Daily: ultraComboEditorRecurrencePattern.SelectedIndex = 1; break;
                    case EventDefaultSettings.RecurrencePatternType.Weekly: ultraComboEditorRecurrencePattern.SelectedIndex = 2; break;
                    case EventDefaultSettings.RecurrencePatternType.Monthly: ultraComboEditorRecurrencePattern.SelectedIndex = 3; break;
                    case EventDefaultSettings.RecurrencePatternType.Yearly: ultraComboEditorRecurrencePattern.SelectedIndex = 4; break;
                    case EventDefaultSettings.RecurrencePatternType.Weekdays: ultraComboEditorRecurrencePattern.SelectedIndex = 5; break;
                    case EventDefaultSettings.RecurrencePatternType.Weekends: ultraComboEditorRecurrencePattern.SelectedIndex = 6; break;
                    default: ultraComboEditorRecurrencePattern.SelectedIndex = 0; break;
                }
                ultraCheckEditorShowOccurrence.Checked = defaults.ShowOccurrenceNumbers;
                ultraCheckEditorShowOccurrence.Enabled = ultraComboEditorRecurrencePattern.SelectedIndex > 0;
                foreach (Category category in m_categories.CategoryValues)
                    ultraComboEditorCategories.Items.Add(category);
                ultraComboEditorCategories.Text = string.Join("; ", defaults.Data.Categories.ToArray());
                controlPriorityCombo.SelectedPriority = m_mainForm.Priorities.GetPriority(defaults.Data.Priority);
                controlEventActions.Calendar = m_calendar;
                controlEventActions.ReadActionData(m_appointment, calData, defaults.Data);

                // Sync
                controlSubscribeSettings.CurrentSettings = ProtoBuf.Serializer.DeepClone(calData);
                controlPublishSettings.CurrentSettings = ProtoBuf.Serializer.DeepClone(calData);
                controlPublishSubscribeSettings.CurrentSettings = ProtoBuf.Serializer.DeepClone(calData);
                if (calData.GoogleSync != null)
                {
                    ultraCheckEditorGoogleAutoSync.Checked = calData.GoogleSync.Frequency == "Automatically";
                    ultraCheckEditorGoogleIncludeReminders.Checked = calData.GoogleSync.IncludeReminders;
                }
                InitializeSyncDirectionControl(calData);
                InitializeSyncTab();
                UpdateGoogleLastSyncLabel();
                UpdateOutlookLastSyncLabel();
                UpdateExchangeLastSyncLabel();
                ultraLabelPermission.Visible = Database.Instance.IsSharedCalendar(m_calendar) && !Database.Instance.IsOwner(m_calendar);
                ultraButtonDelete.Enabled = m_calendar.CalendarInfo.Owners.Count > 2;
                UpdateDefaultStartTime();
            }
            finally
            {
                m_processEvents = true;
            }
        }

        #region InitializeComponent

        private static void AddItems(UltraComboEditor combo, params string[] items)
        {
            foreach (string item in items)
                combo.Items.Add(item, item);
        }

        private static void Place(Control parent, Control control, int x, int y, int width)
        {
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        private static UltraTabPageControl AddTab(UltraTabControl tabControl, string key, string text)
        {
            UltraTabPageControl page = new UltraTabPageControl();
            UltraTab tab = new UltraTab();
            tab.Key = key;
            tab.Text = text;
            tab.TabPage = page;
            tabControl.Controls.Add(page);
            tabControl.Tabs.Add(tab);
            return page;
        }

        /// <summary>
        /// Creates the controls: the top panel with name and group; the settings tab
        /// (appearance, conflict handling), the event defaults tab (title, location, length,
        /// start, recurrence, category, priority, reminder actions) and the sync tab (the sync
        /// types and the settings of each); the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.controlAppearanceProperties = new ControlAppearanceProperties();
            this.controlEventActions = new ControlEventActions();
            this.controlPriorityCombo = new ControlPriorityCombo();
            this.controlPublishSettings = new SyncSettingsControl("Publish to:", "Publish Now");
            this.controlSubscribeSettings = new SyncSettingsControl("Subscribe to:", "Subscribe Now");
            this.controlPublishSubscribeSettings = new SyncSettingsControl("File or address:", "Sync Now");
            this.panelEventDefaultsTop = new Panel();
            this.panelEventDefaultsBottom = new Panel();
            this.ultraButtonCancel = new UltraButton();
            this.ultraButtonDelete = new UltraButton();
            this.ultraButtonGoogleSyncNow = new UltraButton();
            this.ultraButtonHelp = new UltraButton();
            this.ultraButtonOK = new UltraButton();
            this.ultraButtonOutlookSync = new UltraButton();
            this.ultraButtonSyncNowExchange = new UltraButton();
            this.ultraCheckEditorApplyDefaults = new UltraCheckEditor();
            this.ultraCheckEditorGlobalDefaults = new UltraCheckEditor();
            this.ultraCheckEditorGoogleAutoSync = new UltraCheckEditor();
            this.ultraCheckEditorGoogleIncludeReminders = new UltraCheckEditor();
            this.ultraCheckEditorIncludeContacts = new UltraCheckEditor();
            this.ultraCheckEditorIncludeReminders = new UltraCheckEditor();
            this.ultraCheckEditorOldEvents = new UltraCheckEditor();
            this.ultraCheckEditorOutlookReminders = new UltraCheckEditor();
            this.ultraCheckEditorOverride = new UltraCheckEditor();
            this.ultraCheckEditorShowOccurrence = new UltraCheckEditor();
            this.ultraCheckEditorShowWarningLabel = new UltraCheckEditor();
            this.ultraCheckEditorShowWarningPopup = new UltraCheckEditor();
            this.ultraCheckEditorSyncColor = new UltraCheckEditor();
            this.ultraComboEditorCategories = new UltraComboEditor();
            this.ultraComboEditorDuration = new UltraComboEditor();
            this.ultraComboEditorExchangeSyncDir = new UltraComboEditor();
            this.ultraComboEditorGroup = new UltraComboEditor();
            this.ultraComboEditorLocation = new UltraComboEditor();
            this.ultraComboEditorOutlookSync = new UltraComboEditor();
            this.ultraComboEditorOutlookSyncDirection = new UltraComboEditor();
            this.ultraComboEditorRecurrencePattern = new UltraComboEditor();
            this.ultraComboEditorStartTime = new UltraComboEditor();
            this.ultraComboEditorSyncDirection = new UltraComboEditor();
            this.ultraDesktopAlert = new UltraDesktopAlert(this.components);
            this.ultraFormattedLinkLabelSyncDirInfo = new UltraFormattedLinkLabel();
            this.ultraGroupBoxAppearance = new UltraGroupBox();
            this.ultraGroupBoxConflicts = new UltraGroupBox();
            this.ultraGroupBoxGoogleOptions = new UltraGroupBox();
            this.ultraGroupBoxOutlookSync = new UltraGroupBox();
            this.ultraGroupBoxSyncOptionsExchange = new UltraGroupBox();
            this.ultraLabel5 = new UltraLabel();
            this.ultraLabelCalendarGroup = new UltraLabel();
            this.ultraLabelCalendarName = new UltraLabel();
            this.ultraLabelCategory = new UltraLabel();
            this.ultraLabelConflictWarning = new UltraLabel();
            this.ultraLabelDays = new UltraLabel();
            this.ultraLabelDefaultEventLength = new UltraLabel();
            this.ultraLabelDefaultTitle = new UltraLabel();
            this.ultraLabelEventDefaults = new UltraLabel();
            this.ultraLabelGoogleSyncDirection = new UltraLabel();
            this.ultraLabelGoogleSyncOnComputer = new UltraLabel();
            this.ultraLabelInfoOutlook = new UltraLabel();
            this.ultraLabelLastGoogleSync = new UltraLabel();
            this.ultraLabelLastSync = new UltraLabel();
            this.ultraLabelLastSyncedWithExchange = new UltraLabel();
            this.ultraLabelLocation = new UltraLabel();
            this.ultraLabelMailboxName = new UltraLabel();
            this.ultraLabelNoOutlook = new UltraLabel();
            this.ultraLabelOutlookSyncDirection = new UltraLabel();
            this.ultraLabelOutlookSyncFrequency = new UltraLabel();
            this.ultraLabelOutlookWait = new UltraLabel();
            this.ultraLabelPermission = new UltraLabel();
            this.ultraLabelRecurrencePattern = new UltraLabel();
            this.ultraLabelStartTime = new UltraLabel();
            this.ultraLabelSyncDirectionExchange = new UltraLabel();
            this.ultraListViewSyncType = new UltraListView();
            this.ultraNumericEditorOldEvents = new UltraNumericEditor();
            this.ultraPanelTop = new UltraPanel();
            this.ultraTabControl = new UltraTabControl();
            this.ultraTabControlSync = new UltraTabControl();
            this.ultraTextEditorCalendarName = new UltraTextEditor();
            this.ultraTextEditorDefaultTitle = new UltraTextEditor();
            this.ultraTextEditorGoogleSyncOnComputer = new UltraTextEditor();
            this.ultraToolTipManager = new UltraToolTipManager(this.components);

            this.SuspendLayout();

            // Top panel: name, group, permission
            this.ultraPanelTop.Dock = DockStyle.Top;
            this.ultraPanelTop.Height = 64;
            this.ultraPanelTop.Width = 620;
            Control top = this.ultraPanelTop.ClientArea;
            this.ultraLabelCalendarName.Text = "Calendar name:";
            this.ultraLabelCalendarName.AutoSize = true;
            Place(top, this.ultraLabelCalendarName, 8, 12, 90);
            Place(top, this.ultraTextEditorCalendarName, 102, 10, 200);
            this.ultraLabelCalendarGroup.Text = "Group:";
            this.ultraLabelCalendarGroup.AutoSize = true;
            Place(top, this.ultraLabelCalendarGroup, 308, 12, 50);
            Place(top, this.ultraComboEditorGroup, 362, 10, 150);
            this.ultraLabelPermission.Text = "";
            Place(top, this.ultraLabelPermission, 8, 40, 590);

            // Tabs
            this.ultraTabControl.Dock = DockStyle.Fill;
            UltraTabPageControl settings = AddTab(this.ultraTabControl, "Settings", "Settings");
            UltraTabPageControl eventDefaults = AddTab(this.ultraTabControl, "Event Defaults", "Event Defaults");
            UltraTabPageControl sync = AddTab(this.ultraTabControl, "Sync", "Sync");

            // Settings: appearance and conflicts
            this.ultraGroupBoxAppearance.Text = "Appearance";
            this.ultraGroupBoxAppearance.SetBounds(8, 8, 590, 200);
            settings.Controls.Add(this.ultraGroupBoxAppearance);
            this.controlAppearanceProperties.SetBounds(8, 20, 574, 148);
            this.ultraGroupBoxAppearance.Controls.Add(this.controlAppearanceProperties);
            this.ultraCheckEditorOverride.Text = "Override any custom event appearance settings";
            Place(this.ultraGroupBoxAppearance, this.ultraCheckEditorOverride, 8, 172, 400);
            this.ultraGroupBoxConflicts.Text = "Event conflict handling";
            this.ultraGroupBoxConflicts.SetBounds(8, 214, 590, 96);
            settings.Controls.Add(this.ultraGroupBoxConflicts);
            this.ultraLabelConflictWarning.Text = "When events in this calendar conflict with other events:";
            Place(this.ultraGroupBoxConflicts, this.ultraLabelConflictWarning, 8, 20, 570);
            this.ultraCheckEditorShowWarningPopup.Text = "Show a popup warning message when closing the event editor";
            Place(this.ultraGroupBoxConflicts, this.ultraCheckEditorShowWarningPopup, 8, 44, 570);
            this.ultraCheckEditorShowWarningLabel.Text = "Show a warning label in the event editor";
            Place(this.ultraGroupBoxConflicts, this.ultraCheckEditorShowWarningLabel, 8, 68, 570);

            // Event defaults
            this.panelEventDefaultsTop.SetBounds(0, 0, 606, 190);
            eventDefaults.Controls.Add(this.panelEventDefaultsTop);
            Control d = this.panelEventDefaultsTop;
            this.ultraLabelEventDefaults.Text = "These settings are the defaults of new events in this calendar.";
            Place(d, this.ultraLabelEventDefaults, 8, 6, 590);
            this.ultraLabelDefaultTitle.Text = "Title:";
            Place(d, this.ultraLabelDefaultTitle, 8, 32, 110);
            Place(d, this.ultraTextEditorDefaultTitle, 122, 30, 200);
            this.ultraLabelLocation.Text = "Location:";
            Place(d, this.ultraLabelLocation, 330, 32, 70);
            Place(d, this.ultraComboEditorLocation, 404, 30, 194);
            this.ultraComboEditorLocation.ButtonsRight.Add("EditLocations");
            this.ultraLabelDefaultEventLength.Text = "Duration:";
            Place(d, this.ultraLabelDefaultEventLength, 8, 58, 110);
            Place(d, this.ultraComboEditorDuration, 122, 56, 200);
            AddItems(this.ultraComboEditorDuration, "0 minutes", "1 minute", "2 minutes", "5 minutes", "10 minutes", "15 minutes", "20 minutes", "25 minutes",
                "30 minutes", "35 minutes", "40 minutes", "45 minutes", "50 minutes", "55 minutes", "1 hour", "2 hours", "3 hours", "4 hours", "6 hours",
                "8 hours", "10 hours", "12 hours", "16 hours", "All day");
            this.ultraComboEditorDuration.Value = "1 hour";
            this.ultraLabelStartTime.Text = "Start time in month view:";
            Place(d, this.ultraLabelStartTime, 330, 58, 150);
            Place(d, this.ultraComboEditorStartTime, 484, 56, 114);
            this.ultraComboEditorStartTime.Items.Add("Auto", "Auto");
            for (int hour = 0; hour < 24; hour++)
            {
                string time = Utilities.GetShortTimeString(DateTime.Today.AddHours(hour));
                this.ultraComboEditorStartTime.Items.Add(time, time);
            }
            this.ultraLabelRecurrencePattern.Text = "Recurrence:";
            Place(d, this.ultraLabelRecurrencePattern, 8, 84, 110);
            Place(d, this.ultraComboEditorRecurrencePattern, 122, 82, 200);
            AddItems(this.ultraComboEditorRecurrencePattern, "None", "Daily", "Weekly", "Monthly", "Monthly (calculated)", "Yearly", "Yearly (calculated)");
            this.ultraComboEditorRecurrencePattern.SelectedIndex = 0;
            this.ultraCheckEditorShowOccurrence.Text = "Show occurrence numbers";
            Place(d, this.ultraCheckEditorShowOccurrence, 330, 84, 268);
            this.ultraLabelCategory.Text = "Category:";
            Place(d, this.ultraLabelCategory, 8, 110, 110);
            Place(d, this.ultraComboEditorCategories, 122, 108, 476);
            this.ultraComboEditorCategories.ButtonsRight.Add("EditCategories");
            this.ultraLabel5.Text = "Priority:";
            Place(d, this.ultraLabel5, 8, 136, 110);
            Place(d, this.controlPriorityCombo, 122, 134, 200);
            this.ultraCheckEditorGlobalDefaults.Text = "Use these defaults for new calendars";
            Place(d, this.ultraCheckEditorGlobalDefaults, 8, 162, 400);
            this.panelEventDefaultsBottom.SetBounds(0, 190, 606, 180);
            eventDefaults.Controls.Add(this.panelEventDefaultsBottom);
            this.controlEventActions.Dock = DockStyle.Fill;
            this.panelEventDefaultsBottom.Controls.Add(this.controlEventActions);

            // Sync: the types on the left, the settings of the selected type on the right
            this.ultraListViewSyncType.SetBounds(8, 8, 200, 340);
            this.ultraListViewSyncType.View = UltraListViewStyle.List;
            this.ultraListViewSyncType.ViewSettingsList.CheckBoxStyle = CheckBoxStyle.CheckBox;
            sync.Controls.Add(this.ultraListViewSyncType);
            this.ultraTabControlSync.SetBounds(214, 8, 386, 340);
            sync.Controls.Add(this.ultraTabControlSync);
            AddTab(this.ultraTabControlSync, SYNC_DO_NOT_SYNC, "Do not sync");
            UltraTabPageControl share = AddTab(this.ultraTabControlSync, SYNC_SHARE, "Share");
            this.controlPublishSettings.Dock = DockStyle.Fill;
            AddTab(this.ultraTabControlSync, SYNC_PUBLISH, "Publish").Controls.Add(this.controlPublishSettings);
            this.controlSubscribeSettings.Dock = DockStyle.Fill;
            AddTab(this.ultraTabControlSync, SYNC_SUBSCRIBE, "Subscribe").Controls.Add(this.controlSubscribeSettings);
            this.controlPublishSubscribeSettings.Dock = DockStyle.Fill;
            AddTab(this.ultraTabControlSync, SYNC_FILE, "File").Controls.Add(this.controlPublishSubscribeSettings);
            UltraTabPageControl google = AddTab(this.ultraTabControlSync, SYNC_GOOGLE, "Google");
            UltraTabPageControl outlook = AddTab(this.ultraTabControlSync, SYNC_OUTLOOK, "Outlook");
            UltraTabPageControl exchange = AddTab(this.ultraTabControlSync, SYNC_EXCHANGE, "Exchange");

            this.ultraLabelGoogleSyncOnComputer.Text = "Computer where syncing with Google Calendar occurs:";
            Place(share, this.ultraLabelGoogleSyncOnComputer, 8, 12, 360);
            Place(share, this.ultraTextEditorGoogleSyncOnComputer, 8, 36, 200);
            this.ultraLabelGoogleSyncOnComputer.Visible = false;
            this.ultraTextEditorGoogleSyncOnComputer.Visible = false;

            this.ultraGroupBoxGoogleOptions.Text = "Google Calendar sync settings";
            this.ultraGroupBoxGoogleOptions.Dock = DockStyle.Fill;
            google.Controls.Add(this.ultraGroupBoxGoogleOptions);
            Control g = this.ultraGroupBoxGoogleOptions;
            this.ultraLabelGoogleSyncDirection.Text = "Sync direction:";
            this.ultraLabelGoogleSyncDirection.AutoSize = true;
            Place(g, this.ultraLabelGoogleSyncDirection, 8, 24, 100);
            Place(g, this.ultraComboEditorSyncDirection, 112, 22, 250);
            Place(g, this.ultraFormattedLinkLabelSyncDirInfo, 8, 50, 360);
            this.ultraCheckEditorGoogleAutoSync.Text = "Sync automatically";
            Place(g, this.ultraCheckEditorGoogleAutoSync, 8, 96, 360);
            this.ultraCheckEditorGoogleIncludeReminders.Text = "Include reminders";
            Place(g, this.ultraCheckEditorGoogleIncludeReminders, 8, 120, 360);
            this.ultraCheckEditorApplyDefaults.Text = "Apply event defaults to new events synced from Google Calendar";
            Place(g, this.ultraCheckEditorApplyDefaults, 8, 144, 360);
            this.ultraCheckEditorSyncColor.Text = "Sync calendar color";
            Place(g, this.ultraCheckEditorSyncColor, 8, 168, 360);
            Place(g, this.ultraLabelLastGoogleSync, 8, 200, 360);
            this.ultraButtonGoogleSyncNow.Text = "Sync Now";
            Place(g, this.ultraButtonGoogleSyncNow, 8, 228, 100);

            this.ultraGroupBoxOutlookSync.Text = "Outlook sync settings";
            this.ultraGroupBoxOutlookSync.Dock = DockStyle.Fill;
            outlook.Controls.Add(this.ultraGroupBoxOutlookSync);
            Control o = this.ultraGroupBoxOutlookSync;
            Place(o, this.ultraLabelInfoOutlook, 8, 20, 360);
            this.ultraLabelOutlookSyncDirection.Text = "Sync direction:";
            Place(o, this.ultraLabelOutlookSyncDirection, 8, 50, 140);
            Place(o, this.ultraComboEditorOutlookSyncDirection, 152, 48, 210);
            this.ultraLabelOutlookSyncFrequency.Text = "Automatically sync every:";
            Place(o, this.ultraLabelOutlookSyncFrequency, 8, 76, 140);
            Place(o, this.ultraComboEditorOutlookSync, 152, 74, 210);
            AddItems(this.ultraComboEditorOutlookSync, "Never", "1 minute", "5 minutes", "15 minutes", "1 hour", "4 hours", "8 hours", "1 day");
            this.ultraCheckEditorOldEvents.Text = "Exclude events older than";
            this.ultraCheckEditorOldEvents.AutoSize = true;
            Place(o, this.ultraCheckEditorOldEvents, 8, 102, 140);
            Place(o, this.ultraNumericEditorOldEvents, 152, 100, 60);
            this.ultraNumericEditorOldEvents.MinValue = 1;
            this.ultraNumericEditorOldEvents.MaxValue = 9999;
            this.ultraNumericEditorOldEvents.Value = 30;
            this.ultraNumericEditorOldEvents.Enabled = false;
            this.ultraLabelDays.Text = "days";
            Place(o, this.ultraLabelDays, 216, 102, 50);
            this.ultraCheckEditorOutlookReminders.Text = "Include reminders";
            Place(o, this.ultraCheckEditorOutlookReminders, 8, 128, 360);
            Place(o, this.ultraLabelLastSync, 8, 156, 360);
            this.ultraButtonOutlookSync.Text = "Sync Now";
            Place(o, this.ultraButtonOutlookSync, 8, 182, 100);
            Place(o, this.ultraLabelOutlookWait, 8, 212, 360);
            this.ultraLabelOutlookWait.Visible = false;
            Place(o, this.ultraLabelNoOutlook, 8, 240, 360);
            this.ultraLabelNoOutlook.Visible = false;

            this.ultraGroupBoxSyncOptionsExchange.Text = "Microsoft Exchange sync settings";
            this.ultraGroupBoxSyncOptionsExchange.Dock = DockStyle.Fill;
            exchange.Controls.Add(this.ultraGroupBoxSyncOptionsExchange);
            Control x = this.ultraGroupBoxSyncOptionsExchange;
            this.ultraLabelMailboxName.Text = "Mailbox name:";
            Place(x, this.ultraLabelMailboxName, 8, 24, 360);
            this.ultraLabelSyncDirectionExchange.Text = "Sync direction:";
            this.ultraLabelSyncDirectionExchange.AutoSize = true;
            Place(x, this.ultraLabelSyncDirectionExchange, 8, 52, 100);
            Place(x, this.ultraComboEditorExchangeSyncDir, 112, 50, 250);
            this.ultraCheckEditorIncludeContacts.Text = "Include contact data when syncing meeting requests";
            Place(x, this.ultraCheckEditorIncludeContacts, 112, 78, 250);
            this.ultraCheckEditorIncludeReminders.Text = "Include reminders";
            Place(x, this.ultraCheckEditorIncludeReminders, 112, 102, 250);
            Place(x, this.ultraLabelLastSyncedWithExchange, 8, 130, 360);
            this.ultraButtonSyncNowExchange.Text = "Sync Now";
            Place(x, this.ultraButtonSyncNowExchange, 270, 156, 90);

            // Buttons
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            this.ultraButtonHelp.Text = "Help";
            Place(buttons, this.ultraButtonHelp, 8, 8, 80);
            this.ultraButtonDelete.Text = "Delete";
            Place(buttons, this.ultraButtonDelete, 94, 8, 80);
            this.ultraButtonOK.Text = "OK";
            Place(buttons, this.ultraButtonOK, 346, 8, 80);
            this.ultraButtonCancel.Text = "Cancel";
            this.ultraButtonCancel.DialogResult = DialogResult.Cancel;
            Place(buttons, this.ultraButtonCancel, 432, 8, 80);

            // Events
            this.controlEventActions.SendEmailCancelled += new EventHandler(this.controlEventActions_SendEmailCancelled);
            this.controlEventActions.SendTextMessageCancelled += new EventHandler(this.controlEventActions_SendTextMessageCancelled);
            this.controlEventActions.RunProgramPreviewCommanded += new EventHandler(this.controlEventActions_RunProgramPreviewCommanded);
            this.controlEventActions.TextMessageSettingsCommanded += new EventHandler(this.controlEventActions_TextMessageSettingsCommanded);
            this.controlEventActions.DesktopAlertPreviewCommanded += new EventHandler(this.controlEventActions_DesktopAlertPreviewCommanded);
            this.controlEventActions.SendEmailCommanded += new EventHandler(this.controlEventActions_SendEmailCommanded);
            this.controlEventActions.EmailSettingsCommanded += new EventHandler(this.controlEventActions_EmailSettingsCommanded);
            this.controlEventActions.PopupReminderPreviewCommanded += new EventHandler(this.controlEventActions_PopupReminderPreviewCommanded);
            this.controlEventActions.SendTextMessageCommanded += new EventHandler(this.controlEventActions_SendTextMessageCommanded);
            this.controlEventActions.VoiceMessageSettingsCommanded += new EventHandler(this.controlEventActions_VoiceMessageSettingsCommanded);
            this.controlEventActions.VoiceReminderPreviewCommanded += new EventHandler(this.controlEventActions_VoiceReminderPreviewCommanded);
            this.controlEventActions.SendVoiceMessageCommanded += new EventHandler(this.controlEventActions_SendVoiceMessageCommanded);
            this.controlAppearanceProperties.AppearanceChanged += new EventHandler(this.controlAppearanceProperties_PreviewCommanded);
            this.ultraCheckEditorGlobalDefaults.CheckedChanged += new EventHandler(this.ultraCheckEditorGlobalDefaults_CheckedChanged);
            this.ultraComboEditorStartTime.ValueChanged += new EventHandler(this.ultraComboEditorStartTime_ValueChanged);
            this.ultraComboEditorDuration.Validating += new CancelEventHandler(this.ultraComboEditorDuration_Validating);
            this.ultraComboEditorDuration.ValueChanged += new EventHandler(this.ultraComboEditorDuration_ValueChanged);
            this.controlPublishSettings.PublishCommanded += new EventHandler(this.controlPublishSettings_PublishCommanded);
            this.controlSubscribeSettings.SubscribeCommanded += new EventHandler(this.controlSubscribeSettings_SubscribeCommanded);
            this.controlPublishSubscribeSettings.SyncCommanded += new EventHandler(this.controlPublishSubscribeSettings_SyncCommanded);
            this.ultraButtonOutlookSync.Click += new EventHandler(this.ultraButtonOutlookSync_Click);
            this.ultraButtonSyncNowExchange.Click += new EventHandler(this.ultraButtonSyncNowExchange_Click);
            this.ultraCheckEditorOldEvents.CheckedChanged += new EventHandler(this.ultraCheckEditorOldEvents_CheckedChanged);
            this.ultraFormattedLinkLabelSyncDirInfo.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabelSyncDirInfo_LinkClicked);
            this.ultraButtonGoogleSyncNow.Click += new EventHandler(this.ultraButtonGoogleSyncNow_Click);
            this.ultraButtonDelete.Click += new EventHandler(this.ultraButtonDelete_Click);
            this.ultraButtonOK.Click += new EventHandler(this.ultraButtonOK_Click);
            this.ultraButtonCancel.Click += new EventHandler(this.ultraButtonCancel_Click);
            this.ultraTabControl.SelectedTabChanged += new SelectedTabChangedEventHandler(this.ultraTabControl_SelectedTabChanged);
            this.ultraButtonHelp.Click += new EventHandler(this.ultraButtonHelp_Click);
            this.ultraTextEditorCalendarName.TextChanged += new EventHandler(this.ultraTextEditorCalendarName_TextChanged);
            this.ultraTextEditorCalendarName.Validating += new CancelEventHandler(this.ultraTextEditorCalendarName_Validating);
            this.ultraTextEditorCalendarName.KeyDown += new KeyEventHandler(this.ultraTextEditorCalendarName_KeyDown);
            this.ultraTextEditorGoogleSyncOnComputer.ValueChanged += new EventHandler(this.ultraTextEditorGoogleSyncOnComputer_ValueChanged);
            this.ultraDesktopAlert.DesktopAlertClosed += new DesktopAlertClosedHandler(this.ultraDesktopAlert_DesktopAlertClosed);
            this.ultraComboEditorLocation.EditorButtonClick += new EditorButtonEventHandler(this.ultraComboEditorLocation_EditorButtonClick);
            this.ultraComboEditorRecurrencePattern.ValueChanged += new EventHandler(this.ultraComboEditorRecurrencePattern_ValueChanged);
            this.ultraComboEditorCategories.EditorButtonClick += new EditorButtonEventHandler(this.ultraComboEditorCategories_EditorButtonClick);
            this.ultraListViewSyncType.ItemSelectionChanged += new ItemSelectionChangedEventHandler(this.ultraListViewSyncType_ItemSelectionChanged);
            this.ultraListViewSyncType.ItemCheckStateChanged += new ItemCheckStateChangedEventHandler(this.ultraListViewSyncType_ItemCheckStateChanged);
            this.m_synchronizer.CurrentPercentCompleteChangeEvent += new CalendarSynchronizer.CurrentPercentCompleteChangeEventHandler(this.synchronizer_CurrentPercentCompleteChangeEvent);
            this.Shown += new EventHandler(this.FormCalendarProperties_Shown);
            this.Resize += new EventHandler(this.FormCalendarProperties_Resize);
            this.KeyDown += new KeyEventHandler(this.FormCalendarProperties_KeyDown);

            // Form
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.ultraPanelTop);
            this.Controls.Add(buttons);
            this.AcceptButton = null;
            this.CancelButton = this.ultraButtonCancel;
            this.ClientSize = new Size(620, 480);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "FormCalendarProperties";
            this.Text = "Calendar Properties";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The settings of one way of syncing with a file or address (publish, subscribe, or both):
        /// the address and a button that does it now.
        /// </summary>
        private class SyncSettingsControl : UserControl
        {
            private readonly TextBox m_address = new TextBox();
            private readonly Button m_button = new Button();
            private CalendarData m_settings = new CalendarData();

            public SyncSettingsControl(string label, string buttonText)
            {
                Label caption = new Label();
                caption.Text = label;
                caption.SetBounds(8, 12, 340, 20);
                m_address.SetBounds(8, 34, 340, 22);
                m_button.Text = buttonText;
                m_button.SetBounds(8, 64, 110, 26);
                m_button.Click += delegate
                {
                    if (PublishCommanded != null) PublishCommanded(this, EventArgs.Empty);
                    if (SubscribeCommanded != null) SubscribeCommanded(this, EventArgs.Empty);
                    if (SyncCommanded != null) SyncCommanded(this, EventArgs.Empty);
                };
                Controls.AddRange(new Control[] { caption, m_address, m_button });
            }

            /// <summary>Occurs when the user asks to publish now.</summary>
            public event EventHandler PublishCommanded;

            /// <summary>Occurs when the user asks to subscribe now.</summary>
            public event EventHandler SubscribeCommanded;

            /// <summary>Occurs when the user asks to sync now.</summary>
            public event EventHandler SyncCommanded;

            /// <summary>Gets or sets whether the computer that publishes is asked for.</summary>
            public bool ShowPublishFromComputer { get; set; }

            /// <summary>
            /// Gets or sets the calendar's settings shown: the address is the publish
            /// destination and the subscribe source.
            /// </summary>
            public CalendarData CurrentSettings
            {
                get
                {
                    string address = m_address.Text.Trim();
                    if (m_settings.Publish == null)
                        m_settings.Publish = new PublishSettings();
                    if (m_settings.Subscribe == null)
                        m_settings.Subscribe = new SubscribeSettings();
                    m_settings.Publish.Destination = address;
                    m_settings.Subscribe.Source = address;
                    return m_settings;
                }
                set
                {
                    m_settings = value ?? new CalendarData();
                    m_address.Text = m_settings.Subscribe != null ? m_settings.Subscribe.Source : (m_settings.Publish != null ? m_settings.Publish.Destination : "");
                }
            }

            /// <summary>Gets the settings as the user set them.</summary>
            public CalendarData GetCurrentSettings()
            {
                return CurrentSettings;
            }
        }
    }
}
