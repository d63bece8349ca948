using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The options window's fields, constructor and controls (the piece its other pieces use):
    /// one tab a group of options, each control read from the settings when the window opens.
    /// </summary>
    public partial class FormOptions
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private FormMain m_mainForm;
        private UltraCalendarInfo m_calendarInfo;
        private string m_initialTabKey;
        private bool m_processEvents = false;
        private bool m_initializedHotkeys = false;
        private bool m_passwordVerified = false;
        private string m_previewThemeFilename;
        // dynamic (a System.Speech Prompt when set): a field of a System.Speech type would stop the
        // window from loading where the speech assembly is missing (Mono).
        private dynamic m_exampleVoicePrompt;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogDataLocation;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogThemes;
        private UltraTabControl ultraTabControl;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxDayAndWeekOptions;
        private UltraDataSource ultraDataSourceHotkeys;
        private UltraDataSource ultraDataSourceWorkDays;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorHotkey;
        private ControlProxySettings controlProxySettings;
        private ControlEmailSettings controlEmailSettings;
        private ControlTextMessagingSettings controlTextMessagingSettings;
        private ControlDatabaseServer controlDatabaseServer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorRunAtStartup;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowSplash;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorMinimize;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorMinimizeToTaskTray;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAlwaysShowOnTaskbar;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorHideMinimizeNotification;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorTaskTrayBalloon;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorTaskTrayBalloonShowPastItems;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorTaskTrayBalloonFullDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoCheck;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorAutoUpdate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorEnableScaling;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorPromptToDelete;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAlwaysApplyDefaults;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPrivateDataLocation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorLocalDataLocation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorDataPassword1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelConfirmPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorDataPassword2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridHotkeys;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFirstDay;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFirstDay;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowWeekNumbers;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorWeekNumbering;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowDayOfYearNumbers;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowTooltips;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTooltipSize;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorTooltipSize;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowDescriptionsInTooltips;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDesktopCalendarStatusBar;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDesktopCalendarEvents;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorDesktopCalendarEvents;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorHideCompletedUpcoming;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridWorkDays;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShareColors;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShareCategoriesEtc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShareCalendarGroupNames;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShareCompletion;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShareContactData;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoComplete;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoCompletePast;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontRemindForCompleted;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontRemindForPastEvents;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorReminderSnoozeWarning;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorShowResetReminderPrompt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorWakeFromSleepMode;
        private Infragistics.Win.Misc.UltraLabel ultraLabelVoice;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorVoice;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSpeakLettersOfAllCaps;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDateTimeFormat;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorDateTimeFormat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorOnTop;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorReminderCombine;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPopupDocking;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorPopupDocking;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOpacity;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar ultraTrackBarOpacity;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewReminderColumns;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOccurenceNumbering;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorOccurenceNumbering;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCompletedEventAppearance;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorCompletedEventAppearance;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorEventAppearanceOverride;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorColorDatesNavigation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorColorDatesCalendar;
        private Infragistics.Win.Misc.UltraLabel ultraLabelThemeFolder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorThemeFolder;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewThemeList;
        private Infragistics.Win.Misc.UltraButton ultraButtonPreviewTheme;
        private Infragistics.Win.Misc.UltraButton ultraButtonDefaultTheme;
        private Infragistics.Win.Misc.UltraButton ultraButtonCustomizeTheme;
        private Infragistics.Win.Misc.UltraButton ultraButtonDetailsPaneCustomize;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetDateColors;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerWeekends;
        private Infragistics.Win.Misc.UltraButton ultraButtonDateColorsAdvanced;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorUseDateSelectionColor;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerDateSelection;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorUseCurrentDateColor;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerCurrentDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabelVisibleTimeSlotRange;
        private ControlTimePickerDropDown controlTimePickerDropDownStartTime;
        private Infragistics.Win.Misc.UltraLabel ultraLabelVisibleTimeSlotRangeTo;
        private ControlTimePickerDropDown controlTimePickerDropDownEndTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAdditionalTimeZone;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAdditionalTimeZone;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraTimeZoneEditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTimeZoneLabel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;

        #endregion

        /// <summary>
        /// Creates the options window on the given calendar data, showing the given tab first.
        /// </summary>
        /// <param name="calendarInfo">The calendar data whose work days and first day of the week the window edits.</param>
        /// <param name="initialTabKey">The key of the tab to show first (e.g. "Email Settings"), or null.</param>
        public FormOptions(UltraCalendarInfo calendarInfo, string initialTabKey)
        {
            m_mainForm = Utilities.MainForm;
            m_calendarInfo = calendarInfo;
            m_initialTabKey = initialTabKey;
            m_previewThemeFilename = ProgramSettings.ThemeFile;

            InitializeComponent();
            InitializeHotkeys();
            m_initializedHotkeys = true;
            ReadSettings();
            AttachHandlers();
            // The folder text was set before the handlers were attached: list its themes now.
            ultraTextEditorThemeFolder_ValueChanged(this, EventArgs.Empty);
            m_processEvents = true;
        }

        /// <summary>
        /// Creates the options window on the main window's calendar data.
        /// </summary>
        public FormOptions()
            : this(Utilities.MainForm == null ? new UltraCalendarInfo() : Utilities.MainForm.CalendarInfo, null)
        {
        }

        /// <summary>
        /// Shows the settings and the calendar's work days in the controls (the reverse of the OK button).
        /// </summary>
        private void ReadSettings()
        {
            ultraCheckEditorAutoCheck.Checked = ProgramSettings.CheckForUpdates;
            SetComboValue(ultraComboEditorAutoUpdate, ProgramSettings.CheckForUpdatesWhen, "Daily", "Weekly", "Monthly");
            ultraComboEditorAutoUpdate.Enabled = ultraCheckEditorAutoCheck.Checked;
            ultraCheckEditorShowSplash.Checked = ProgramSettings.DisplaySplashScreenAtStartup;
            ultraCheckEditorMinimize.Checked = ProgramSettings.MinimizeOnWindowsStartup;
            ultraCheckEditorMinimizeToTaskTray.Checked = ProgramSettings.MinimizeToTaskTrayWhenClosed;
            ultraCheckEditorAlwaysShowOnTaskbar.Checked = ProgramSettings.ShowOnTaskbarWhenMinimized;
            ultraCheckEditorHideMinimizeNotification.Checked = ProgramSettings.HideNotificationWhenMinimized;
            ultraCheckEditorTaskTrayBalloon.Checked = ProgramSettings.TaskTrayPopupEnabled;
            ultraCheckEditorTaskTrayBalloonShowPastItems.Checked = ProgramSettings.TaskTrayPopupShowPastItems;
            ultraCheckEditorTaskTrayBalloonFullDate.Checked = ProgramSettings.TaskTrayPopupShowFullDates;
            ultraCheckEditorTaskTrayBalloonShowPastItems.Enabled = ultraCheckEditorTaskTrayBalloon.Checked;
            ultraCheckEditorTaskTrayBalloonFullDate.Enabled = ultraCheckEditorTaskTrayBalloon.Checked;
            ultraCheckEditorEnableScaling.Checked = ProgramSettings.EnableScaling;
            ultraCheckEditorPromptToDelete.Checked = ProgramSettings.ShowDeletionPrompt;
            ultraCheckEditorAlwaysApplyDefaults.Checked = !ProgramSettings.ShowApplyDefaultsPrompt;
            try
            {
                using (Microsoft.Win32.RegistryKey run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                {
                    ultraCheckEditorRunAtStartup.Checked = run != null && run.GetValue(Application.ProductName) != null;
                }
            }
            catch
            {
            }
            ultraCheckEditorShowSplash.Enabled = ultraCheckEditorRunAtStartup.Checked;
            ultraCheckEditorMinimize.Enabled = ultraCheckEditorRunAtStartup.Checked;
            ultraCheckEditorPassword.Checked = m_calendarInfo.Tag != null;
            ultraTextEditorDataPassword1.Enabled = ultraCheckEditorPassword.Checked;
            ultraTextEditorDataPassword2.Enabled = ultraCheckEditorPassword.Checked;
            ultraLabelConfirmPassword.Enabled = ultraCheckEditorPassword.Checked;

            ultraNumericEditorDesktopCalendarEvents.Value = ProgramSettings.DesktopCalendarUpcomingEventDays;
            ultraCheckEditorHideCompletedUpcoming.Checked = ProgramSettings.DesktopCalendarHideCompletedUpcoming;
            ultraCheckEditorShowWeekNumbers.Checked = ProgramSettings.ShowWeekNumbers;
            ultraCheckEditorShowDayOfYearNumbers.Checked = ProgramSettings.ShowDayOfYearNumbers;
            SetComboValue(ultraComboEditorWeekNumbering, ProgramSettings.WeekNumberingStandard, "", "ISO 8601");
            ultraCheckEditorShowTooltips.Checked = ProgramSettings.ShowCalendarViewTooltips;
            SetComboValue(ultraComboEditorTooltipSize, ProgramSettings.TooltipSize, "Smaller", "Larger");
            ultraCheckEditorShowDescriptionsInTooltips.Checked = ProgramSettings.ShowDescriptionsInTooltips;
            ultraCheckEditorShowDescriptionsInTooltips.Enabled = ultraCheckEditorShowTooltips.Checked;
            ultraLabelTooltipSize.Enabled = ultraCheckEditorShowTooltips.Checked;
            ultraComboEditorTooltipSize.Enabled = ultraCheckEditorShowTooltips.Checked;
            ultraCheckEditorDesktopCalendarStatusBar.Checked = ProgramSettings.ShowDesktopCalendarStatusBar;
            string firstDay = m_calendarInfo.FirstDayOfWeek == FirstDayOfWeek.Default ? "Use system default" : m_calendarInfo.FirstDayOfWeek.ToString();
            SetComboValue(ultraComboEditorFirstDay, firstDay, "Use system default", "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday");
            controlTimePickerDropDownStartTime.Value = TimeSpan.FromMinutes(ProgramSettings.FirstTimeSlotMinutes);
            controlTimePickerDropDownEndTime.Value = TimeSpan.FromMinutes(ProgramSettings.LastTimeSlotMinutes);

            foreach (DayOfWeekEnum day in Enum.GetValues(typeof(DayOfWeekEnum)))
            {
                Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek = m_calendarInfo.DaysOfWeek[day];
                UltraDataRow row = ultraDataSourceWorkDays.Rows.Add();
                row.SetCellValue("Day", day.ToString());
                row.SetCellValue("Work Day?", dayOfWeek.IsWorkDay.ToString());
                row.SetCellValue("Work Start", dayOfWeek.IsWorkDay ? Utilities.GetShortTimeString(dayOfWeek.WorkDayStartTime) : "");
                row.SetCellValue("Work End", dayOfWeek.IsWorkDay ? Utilities.GetShortTimeString(dayOfWeek.WorkDayEndTime) : "");
            }

            ultraCheckEditorShareColors.Checked = ProgramSettings.ShareItemAppearances;
            ultraCheckEditorShareCategoriesEtc.Checked = ProgramSettings.ShareItemAttributes;
            ultraCheckEditorShareCalendarGroupNames.Checked = ProgramSettings.ShareCalendarGroupNames;
            ultraCheckEditorShareCompletion.Checked = ProgramSettings.ShareEventCompletionStatus;
            ultraCheckEditorShareContactData.Checked = ProgramSettings.ShareContactData;
            // The page keeps the server password encrypted with the licence's system key.
            if (Utilities.LicenseUtil != null)
                controlDatabaseServer.Initialize();

            ultraCheckEditorAutoComplete.Checked = ProgramSettings.AutoCompleteWhenDismissed;
            ultraCheckEditorAutoCompletePast.Checked = ProgramSettings.AutoCompleteWhenPast;
            ultraCheckEditorDontRemindForCompleted.Checked = ProgramSettings.DisableReminderWhenCompleted;
            ultraCheckEditorDontRemindForPastEvents.Checked = ProgramSettings.DisableReminderWhenPast;
            ultraCheckEditorReminderSnoozeWarning.Checked = ProgramSettings.WarnWhenSnoozePastStartTime;
            ultraCheckEditorSpeakLettersOfAllCaps.Checked = ProgramSettings.VoiceReminderSpeakLettersOfAllCaps;
            ultraComboEditorVoice.Items.Add("", "Default voice");
            try
            {
                AddInstalledVoices();
            }
            catch
            {
                // No speech engine on this machine: only the default voice is offered.
            }
            SetComboValue(ultraComboEditorVoice, ProgramSettings.DefaultVoice);
            SetComboValue(ultraComboEditorDateTimeFormat, ProgramSettings.ReminderDateTimeFormat, "", "d", "D", "g", "G", "f", "F");
            ultraCheckEditorOnTop.Checked = ProgramSettings.PopupReminderWindowTopMost;
            ultraListViewReminderColumns.Items.Add("Calendar", "Calendar").CheckState = ProgramSettings.PopupReminderWindowColumnVisibleCalendar ? CheckState.Checked : CheckState.Unchecked;
            ultraListViewReminderColumns.Items.Add("Location", "Location").CheckState = ProgramSettings.PopupReminderWindowColumnVisibleLocation ? CheckState.Checked : CheckState.Unchecked;
            ultraListViewReminderColumns.Items.Add("Start Time", "Start Time").CheckState = ProgramSettings.PopupReminderWindowColumnVisibleStartTime ? CheckState.Checked : CheckState.Unchecked;
            ultraListViewReminderColumns.Items.Add("Due In", "Due In").CheckState = ProgramSettings.PopupReminderWindowColumnVisibleDueIn ? CheckState.Checked : CheckState.Unchecked;
            ultraCheckEditorReminderCombine.Checked = ProgramSettings.ReminderWindowCombine;
            SetComboValue(ultraComboEditorPopupDocking, ProgramSettings.ReminderWindowDocking, "", "Top Left", "Top Right", "Bottom Left", "Bottom Right", "Center");
            ultraTrackBarOpacity.Value = Math.Max(ultraTrackBarOpacity.MinValue, Math.Min(ultraTrackBarOpacity.MaxValue, ProgramSettings.PopupReminderWindowOpacity));
            ultraCheckEditorShowResetReminderPrompt.Checked = ProgramSettings.AlwaysResetReminder;
            ultraCheckEditorWakeFromSleepMode.Checked = ProgramSettings.ReminderWakeFromSleep;

            ultraComboEditorOccurenceNumbering.Items.Add(OccurrenceNumberFormat.POUND, "#1, #2, #3");
            ultraComboEditorOccurenceNumbering.Items.Add(OccurrenceNumberFormat.ENGLISH, "1st, 2nd, 3rd");
            ultraComboEditorOccurenceNumbering.Items.Add(OccurrenceNumberFormat.NUMBER_ONLY, "1, 2, 3");
            ultraComboEditorOccurenceNumbering.Items.Add(OccurrenceNumberFormat.NUMBER_LIST, "(1), (2), (3)");
            ultraComboEditorOccurenceNumbering.Value = ProgramSettings.OccurrenceNumberFormat;
            foreach (CompletedEventAppearanceType appearance in Enum.GetValues(typeof(CompletedEventAppearanceType)))
                ultraComboEditorCompletedEventAppearance.Items.Add(appearance, appearance.ToString());
            ultraComboEditorCompletedEventAppearance.Value = ProgramSettings.CompletedEventAppearance;
            ultraCheckEditorEventAppearanceOverride.Checked = ProgramSettings.AllowCustomEventAppearances;
            ultraCheckEditorColorDatesNavigation.Checked = ProgramSettings.ColorDatesUsingEventAppearance;
            ultraCheckEditorColorDatesCalendar.Checked = ProgramSettings.ColorDateNumbersUsingEventAppearance;

            string themeFolder = string.IsNullOrEmpty(ProgramSettings.ThemeFile) ? null : new System.IO.FileInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ProgramSettings.ThemeFile)).DirectoryName;
            ultraTextEditorThemeFolder.Text = themeFolder ?? AppDomain.CurrentDomain.BaseDirectory;
            if (string.IsNullOrEmpty(m_previewThemeFilename))
                m_previewThemeFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelmeZo.isl");
            ultraOptionSetDateColors.Items.Add(0, "Plain dates");
            ultraOptionSetDateColors.Items.Add(1, "Colour weekends");
            ultraOptionSetDateColors.Items.Add(2, "Colour each day of the week");
            ultraOptionSetDateColors.CheckedIndex = ProgramSettings.DatesUseAdvancedColors ? 2 : ProgramSettings.WeekendDateUsesColorFlag ? 1 : 0;
            ultraColorPickerWeekends.Color = ProgramSettings.WeekendDateUsesColorValue;
            ultraColorPickerWeekends.Enabled = ultraOptionSetDateColors.CheckedIndex == 1;
            ultraButtonDateColorsAdvanced.Enabled = ultraOptionSetDateColors.CheckedIndex == 2;
            ultraCheckEditorUseDateSelectionColor.Checked = ProgramSettings.SelectedDateUsesColorFlag;
            ultraColorPickerDateSelection.Color = ProgramSettings.SelectedDateUsesColorValue;
            ultraColorPickerDateSelection.Enabled = ultraCheckEditorUseDateSelectionColor.Checked;
            ultraCheckEditorUseCurrentDateColor.Checked = ProgramSettings.CurrentDateUsesColorFlag;
            ultraColorPickerCurrentDate.Color = ProgramSettings.CurrentDateUsesColorValue;
            ultraColorPickerCurrentDate.Enabled = ultraCheckEditorUseCurrentDateColor.Checked;
        }

        /// <summary>
        /// Adds the voices installed on this machine to the voice combo (a method of its own, so a
        /// missing speech assembly fails here and not in the caller).
        /// </summary>
        private void AddInstalledVoices()
        {
            using (System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer())
            {
                foreach (System.Speech.Synthesis.InstalledVoice voice in synth.GetInstalledVoices())
                    ultraComboEditorVoice.Items.Add(voice.VoiceInfo.Name, voice.VoiceInfo.Name);
            }
        }

        /// <summary>
        /// Fills a combo with the given values and selects the value given first; a value that is
        /// not among them is added, so a stored setting is always kept.
        /// </summary>
        private static void SetComboValue(Infragistics.Win.UltraWinEditors.UltraComboEditor combo, string value, params string[] values)
        {
            foreach (string item in values)
                combo.Items.Add(item, item.Length == 0 ? "(Default)" : item);
            value = value ?? "";
            bool found = false;
            foreach (Infragistics.Win.ValueListItem item in combo.Items)
                found |= value.Equals(item.DataValue);
            if (!found)
                combo.Items.Add(value, value.Length == 0 ? "(Default)" : value);
            combo.Value = value;
        }

        /// <summary>
        /// Attaches the controls' handlers once the controls show the settings, so reading the
        /// settings raises none of them (Dispose detaches them again).
        /// </summary>
        private void AttachHandlers()
        {
            this.ultraTextEditorLocalDataLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorDataLocation_EditorButtonClick);
            this.ultraCheckEditorRunAtStartup.CheckedChanged += new System.EventHandler(this.ultraCheckEditorRunAtStartup_CheckedChanged);
            this.ultraCheckEditorAutoCheck.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAutoCheck_CheckedChanged);
            this.ultraCheckEditorAdditionalTimeZone.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAdditionalTimeZone_CheckedChanged);
            this.ultraCheckEditorShowTooltips.CheckedChanged += new System.EventHandler(this.ultraCheckEditorShowTooltips_CheckedChanged);
            this.ultraCheckEditorUseCurrentDateColor.CheckedChanged += new System.EventHandler(this.ultraCheckEditorUseCurrentDateColor_CheckedChanged);
            this.ultraCheckEditorUseDateSelectionColor.CheckedChanged += new System.EventHandler(this.ultraCheckEditorUseDateSelectionColor_CheckedChanged);
            this.ultraButtonDateColorsAdvanced.Click += new System.EventHandler(this.ultraButtonDateColorsAdvanced_Click);
            this.ultraOptionSetDateColors.ValueChanged += new System.EventHandler(this.ultraOptionSetDateColors_ValueChanged);
            this.ultraButtonCustomizeTheme.Click += new System.EventHandler(this.ultraButtonCustomizeTheme_Click);
            this.ultraButtonDefaultTheme.Click += new System.EventHandler(this.ultraButtonDefaultTheme_Click);
            this.ultraButtonPreviewTheme.Click += new System.EventHandler(this.ultraButtonPreviewTheme_Click);
            this.ultraTextEditorThemeFolder.ValueChanged += new System.EventHandler(this.ultraTextEditorThemeFolder_ValueChanged);
            this.ultraTextEditorThemeFolder.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditorThemeFolder_EditorButtonClick);
            this.ultraListViewThemeList.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewThemeList_ItemSelectionChanged);
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            this.ultraGridWorkDays.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridWorkDays_AfterCellUpdate);
            this.ultraGridWorkDays.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridWorkDays_CellChange);
            this.ultraGridWorkDays.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGridWorkDays_BeforeCellUpdate);
            this.controlTextMessagingSettings.TestMessageCommanded += new System.EventHandler(this.controlTextMessagingSettings_TestMessageCommanded);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormOptions_KeyDown);
            this.controlTimePickerDropDownStartTime.ValueChanged += new System.EventHandler(this.controlTimePickerDropDownStartTime_ValueChanged);
            this.controlTimePickerDropDownEndTime.ValueChanged += new System.EventHandler(this.controlTimePickerDropDownEndTime_ValueChanged);
            this.ultraCheckEditorTaskTrayBalloon.CheckedChanged += new System.EventHandler(this.ultraCheckEditorTaskTrayBalloon_CheckedChanged);
            this.ultraTextEditorDataPassword1.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorDataPassword_BeforeEnterEditMode);
            this.ultraTextEditorDataPassword2.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorDataPassword_BeforeEnterEditMode);
            this.ultraButtonDetailsPaneCustomize.Click += new System.EventHandler(this.ultraButtonDetailsPaneCustomize_Click);
            this.ultraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl_SelectedTabChanged);
            this.ultraCheckEditorPassword.CheckedChanged += new System.EventHandler(this.ultraCheckEditorPassword_CheckedChanged);
            this.ultraCheckEditorPassword.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.ultraCheckEditorPassword_BeforeCheckStateChanged);
            this.ultraTextEditorDataPassword1.ValueChanged += new System.EventHandler(this.ultraTextEditorDataPassword1_ValueChanged);
            this.ultraTextEditorDataPassword2.ValueChanged += new System.EventHandler(this.ultraTextEditorDataPassword2_ValueChanged);
            this.ultraTextEditorLocalDataLocation.ValueChanged += new System.EventHandler(this.ultraTextEditorLocalDataLocation_ValueChanged);
            this.ultraCheckEditorShareContactData.CheckedChanged += new System.EventHandler(this.ultraCheckEditorShareContactData_CheckedChanged);
            this.ultraGridHotkeys.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridHotkeys_AfterCellUpdate);
            this.ultraComboEditorVoice.ValueChanged += new System.EventHandler(this.ultraComboEditorVoice_ValueChanged);
            this.Shown += new System.EventHandler(this.FormOptions_Shown);
        }

        /// <summary>
        /// Creates the controls: a tab a group of options, the OK, Cancel and Help buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.folderBrowserDialogDataLocation = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialogThemes = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraTabControl = new UltraTabControl();
            this.ultraGroupBoxDayAndWeekOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraDataSourceHotkeys = new UltraDataSource(this.components);
            this.ultraDataSourceWorkDays = new UltraDataSource(this.components);
            this.ultraComboEditorHotkey = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.controlProxySettings = new ControlProxySettings();
            this.controlEmailSettings = new ControlEmailSettings();
            this.controlTextMessagingSettings = new ControlTextMessagingSettings();
            this.controlDatabaseServer = new ControlDatabaseServer();
            this.ultraCheckEditorRunAtStartup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShowSplash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorMinimize = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorMinimizeToTaskTray = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorAlwaysShowOnTaskbar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorHideMinimizeNotification = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorTaskTrayBalloon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorTaskTrayBalloonShowPastItems = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorTaskTrayBalloonFullDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorAutoCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorAutoUpdate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorEnableScaling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorPromptToDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorAlwaysApplyDefaults = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelPrivateDataLocation = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorLocalDataLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraCheckEditorPassword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTextEditorDataPassword1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelConfirmPassword = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorDataPassword2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGridHotkeys = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabelFirstDay = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorFirstDay = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorShowWeekNumbers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorWeekNumbering = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorShowDayOfYearNumbers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShowTooltips = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelTooltipSize = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorTooltipSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorShowDescriptionsInTooltips = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorDesktopCalendarStatusBar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelDesktopCalendarEvents = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorDesktopCalendarEvents = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraCheckEditorHideCompletedUpcoming = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGridWorkDays = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraCheckEditorShareColors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShareCategoriesEtc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShareCalendarGroupNames = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShareCompletion = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShareContactData = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorAutoComplete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorAutoCompletePast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorDontRemindForCompleted = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorDontRemindForPastEvents = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorReminderSnoozeWarning = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorShowResetReminderPrompt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorWakeFromSleepMode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelVoice = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorVoice = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorSpeakLettersOfAllCaps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelDateTimeFormat = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorDateTimeFormat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorOnTop = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorReminderCombine = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelPopupDocking = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorPopupDocking = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelOpacity = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTrackBarOpacity = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.ultraListViewReminderColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabelOccurenceNumbering = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorOccurenceNumbering = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelCompletedEventAppearance = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorCompletedEventAppearance = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorEventAppearanceOverride = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorColorDatesNavigation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorColorDatesCalendar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelThemeFolder = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorThemeFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraListViewThemeList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraButtonPreviewTheme = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonDefaultTheme = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCustomizeTheme = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonDetailsPaneCustomize = new Infragistics.Win.Misc.UltraButton();
            this.ultraOptionSetDateColors = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraColorPickerWeekends = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraButtonDateColorsAdvanced = new Infragistics.Win.Misc.UltraButton();
            this.ultraCheckEditorUseDateSelectionColor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraColorPickerDateSelection = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraCheckEditorUseCurrentDateColor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraColorPickerCurrentDate = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabelVisibleTimeSlotRange = new Infragistics.Win.Misc.UltraLabel();
            this.controlTimePickerDropDownStartTime = new ControlTimePickerDropDown();
            this.ultraLabelVisibleTimeSlotRangeTo = new Infragistics.Win.Misc.UltraLabel();
            this.controlTimePickerDropDownEndTime = new ControlTimePickerDropDown();
            this.ultraCheckEditorAdditionalTimeZone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelAdditionalTimeZone = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTimeZoneEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTextEditorTimeZoneLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            this.ultraCheckEditorRunAtStartup.Name = "ultraCheckEditorRunAtStartup";
            this.ultraCheckEditorRunAtStartup.Text = "Run when Windows starts";
            this.ultraCheckEditorRunAtStartup.AutoSize = true;
            this.ultraCheckEditorShowSplash.Name = "ultraCheckEditorShowSplash";
            this.ultraCheckEditorShowSplash.Text = "Show the splash screen at startup";
            this.ultraCheckEditorShowSplash.AutoSize = true;
            this.ultraCheckEditorMinimize.Name = "ultraCheckEditorMinimize";
            this.ultraCheckEditorMinimize.Text = "Start minimized";
            this.ultraCheckEditorMinimize.AutoSize = true;
            this.ultraCheckEditorMinimizeToTaskTray.Name = "ultraCheckEditorMinimizeToTaskTray";
            this.ultraCheckEditorMinimizeToTaskTray.Text = "Minimize to the task tray when closed";
            this.ultraCheckEditorMinimizeToTaskTray.AutoSize = true;
            this.ultraCheckEditorAlwaysShowOnTaskbar.Name = "ultraCheckEditorAlwaysShowOnTaskbar";
            this.ultraCheckEditorAlwaysShowOnTaskbar.Text = "Show on the taskbar when minimized";
            this.ultraCheckEditorAlwaysShowOnTaskbar.AutoSize = true;
            this.ultraCheckEditorHideMinimizeNotification.Name = "ultraCheckEditorHideMinimizeNotification";
            this.ultraCheckEditorHideMinimizeNotification.Text = "Hide the notification when minimized";
            this.ultraCheckEditorHideMinimizeNotification.AutoSize = true;
            this.ultraCheckEditorTaskTrayBalloon.Name = "ultraCheckEditorTaskTrayBalloon";
            this.ultraCheckEditorTaskTrayBalloon.Text = "Show upcoming items in a task tray balloon";
            this.ultraCheckEditorTaskTrayBalloon.AutoSize = true;
            this.ultraCheckEditorTaskTrayBalloonShowPastItems.Name = "ultraCheckEditorTaskTrayBalloonShowPastItems";
            this.ultraCheckEditorTaskTrayBalloonShowPastItems.Text = "Show past items in the balloon";
            this.ultraCheckEditorTaskTrayBalloonShowPastItems.AutoSize = true;
            this.ultraCheckEditorTaskTrayBalloonFullDate.Name = "ultraCheckEditorTaskTrayBalloonFullDate";
            this.ultraCheckEditorTaskTrayBalloonFullDate.Text = "Show full dates in the balloon";
            this.ultraCheckEditorTaskTrayBalloonFullDate.AutoSize = true;
            this.ultraCheckEditorAutoCheck.Name = "ultraCheckEditorAutoCheck";
            this.ultraCheckEditorAutoCheck.Text = "Check for updates";
            this.ultraCheckEditorAutoCheck.AutoSize = true;
            this.ultraComboEditorAutoUpdate.Name = "ultraComboEditorAutoUpdate";
            this.ultraComboEditorAutoUpdate.Size = new Size(160, 22);
            this.ultraCheckEditorEnableScaling.Name = "ultraCheckEditorEnableScaling";
            this.ultraCheckEditorEnableScaling.Text = "Enable display scaling";
            this.ultraCheckEditorEnableScaling.AutoSize = true;
            this.ultraCheckEditorPromptToDelete.Name = "ultraCheckEditorPromptToDelete";
            this.ultraCheckEditorPromptToDelete.Text = "Ask before deleting";
            this.ultraCheckEditorPromptToDelete.AutoSize = true;
            this.ultraCheckEditorAlwaysApplyDefaults.Name = "ultraCheckEditorAlwaysApplyDefaults";
            this.ultraCheckEditorAlwaysApplyDefaults.Text = "Always apply the defaults without asking";
            this.ultraCheckEditorAlwaysApplyDefaults.AutoSize = true;
            this.ultraLabelPrivateDataLocation.Name = "ultraLabelPrivateDataLocation";
            this.ultraLabelPrivateDataLocation.Text = "Data location:";
            this.ultraLabelPrivateDataLocation.AutoSize = true;
            this.ultraTextEditorLocalDataLocation.Name = "ultraTextEditorLocalDataLocation";
            this.ultraTextEditorLocalDataLocation.Size = new Size(220, 22);
            this.ultraCheckEditorPassword.Name = "ultraCheckEditorPassword";
            this.ultraCheckEditorPassword.Text = "Protect the data with a password";
            this.ultraCheckEditorPassword.AutoSize = true;
            this.ultraTextEditorDataPassword1.Name = "ultraTextEditorDataPassword1";
            this.ultraTextEditorDataPassword1.Size = new Size(220, 22);
            this.ultraLabelConfirmPassword.Name = "ultraLabelConfirmPassword";
            this.ultraLabelConfirmPassword.Text = "Confirm password:";
            this.ultraLabelConfirmPassword.AutoSize = true;
            this.ultraTextEditorDataPassword2.Name = "ultraTextEditorDataPassword2";
            this.ultraTextEditorDataPassword2.Size = new Size(220, 22);
            this.ultraGridHotkeys.Name = "ultraGridHotkeys";
            this.ultraGridHotkeys.Size = new Size(600, 220);
            this.ultraLabelFirstDay.Name = "ultraLabelFirstDay";
            this.ultraLabelFirstDay.Text = "First day of the week:";
            this.ultraLabelFirstDay.AutoSize = true;
            this.ultraComboEditorFirstDay.Name = "ultraComboEditorFirstDay";
            this.ultraComboEditorFirstDay.Size = new Size(160, 22);
            this.ultraCheckEditorShowWeekNumbers.Name = "ultraCheckEditorShowWeekNumbers";
            this.ultraCheckEditorShowWeekNumbers.Text = "Show week numbers";
            this.ultraCheckEditorShowWeekNumbers.AutoSize = true;
            this.ultraComboEditorWeekNumbering.Name = "ultraComboEditorWeekNumbering";
            this.ultraComboEditorWeekNumbering.Size = new Size(160, 22);
            this.ultraCheckEditorShowDayOfYearNumbers.Name = "ultraCheckEditorShowDayOfYearNumbers";
            this.ultraCheckEditorShowDayOfYearNumbers.Text = "Show day of year numbers";
            this.ultraCheckEditorShowDayOfYearNumbers.AutoSize = true;
            this.ultraCheckEditorShowTooltips.Name = "ultraCheckEditorShowTooltips";
            this.ultraCheckEditorShowTooltips.Text = "Show tooltips in the calendar views";
            this.ultraCheckEditorShowTooltips.AutoSize = true;
            this.ultraLabelTooltipSize.Name = "ultraLabelTooltipSize";
            this.ultraLabelTooltipSize.Text = "Tooltip size:";
            this.ultraLabelTooltipSize.AutoSize = true;
            this.ultraComboEditorTooltipSize.Name = "ultraComboEditorTooltipSize";
            this.ultraComboEditorTooltipSize.Size = new Size(160, 22);
            this.ultraCheckEditorShowDescriptionsInTooltips.Name = "ultraCheckEditorShowDescriptionsInTooltips";
            this.ultraCheckEditorShowDescriptionsInTooltips.Text = "Show descriptions in tooltips";
            this.ultraCheckEditorShowDescriptionsInTooltips.AutoSize = true;
            this.ultraCheckEditorDesktopCalendarStatusBar.Name = "ultraCheckEditorDesktopCalendarStatusBar";
            this.ultraCheckEditorDesktopCalendarStatusBar.Text = "Show the desktop calendar status bar";
            this.ultraCheckEditorDesktopCalendarStatusBar.AutoSize = true;
            this.ultraLabelDesktopCalendarEvents.Name = "ultraLabelDesktopCalendarEvents";
            this.ultraLabelDesktopCalendarEvents.Text = "Upcoming event days on the desktop calendar:";
            this.ultraLabelDesktopCalendarEvents.AutoSize = true;
            this.ultraNumericEditorDesktopCalendarEvents.Name = "ultraNumericEditorDesktopCalendarEvents";
            this.ultraNumericEditorDesktopCalendarEvents.Size = new Size(70, 22);
            this.ultraCheckEditorHideCompletedUpcoming.Name = "ultraCheckEditorHideCompletedUpcoming";
            this.ultraCheckEditorHideCompletedUpcoming.Text = "Hide completed upcoming items";
            this.ultraCheckEditorHideCompletedUpcoming.AutoSize = true;
            this.ultraGridWorkDays.Name = "ultraGridWorkDays";
            this.ultraGridWorkDays.Size = new Size(600, 220);
            this.ultraCheckEditorShareColors.Name = "ultraCheckEditorShareColors";
            this.ultraCheckEditorShareColors.Text = "Share item colours";
            this.ultraCheckEditorShareColors.AutoSize = true;
            this.ultraCheckEditorShareCategoriesEtc.Name = "ultraCheckEditorShareCategoriesEtc";
            this.ultraCheckEditorShareCategoriesEtc.Text = "Share categories, priorities and locations";
            this.ultraCheckEditorShareCategoriesEtc.AutoSize = true;
            this.ultraCheckEditorShareCalendarGroupNames.Name = "ultraCheckEditorShareCalendarGroupNames";
            this.ultraCheckEditorShareCalendarGroupNames.Text = "Share calendar group names";
            this.ultraCheckEditorShareCalendarGroupNames.AutoSize = true;
            this.ultraCheckEditorShareCompletion.Name = "ultraCheckEditorShareCompletion";
            this.ultraCheckEditorShareCompletion.Text = "Share event completion";
            this.ultraCheckEditorShareCompletion.AutoSize = true;
            this.ultraCheckEditorShareContactData.Name = "ultraCheckEditorShareContactData";
            this.ultraCheckEditorShareContactData.Text = "Share contact data";
            this.ultraCheckEditorShareContactData.AutoSize = true;
            this.ultraCheckEditorAutoComplete.Name = "ultraCheckEditorAutoComplete";
            this.ultraCheckEditorAutoComplete.Text = "Mark events complete when dismissed";
            this.ultraCheckEditorAutoComplete.AutoSize = true;
            this.ultraCheckEditorAutoCompletePast.Name = "ultraCheckEditorAutoCompletePast";
            this.ultraCheckEditorAutoCompletePast.Text = "Mark past events complete";
            this.ultraCheckEditorAutoCompletePast.AutoSize = true;
            this.ultraCheckEditorDontRemindForCompleted.Name = "ultraCheckEditorDontRemindForCompleted";
            this.ultraCheckEditorDontRemindForCompleted.Text = "No reminders for completed items";
            this.ultraCheckEditorDontRemindForCompleted.AutoSize = true;
            this.ultraCheckEditorDontRemindForPastEvents.Name = "ultraCheckEditorDontRemindForPastEvents";
            this.ultraCheckEditorDontRemindForPastEvents.Text = "No reminders for past events";
            this.ultraCheckEditorDontRemindForPastEvents.AutoSize = true;
            this.ultraCheckEditorReminderSnoozeWarning.Name = "ultraCheckEditorReminderSnoozeWarning";
            this.ultraCheckEditorReminderSnoozeWarning.Text = "Warn when snoozing past the start time";
            this.ultraCheckEditorReminderSnoozeWarning.AutoSize = true;
            this.ultraCheckEditorShowResetReminderPrompt.Name = "ultraCheckEditorShowResetReminderPrompt";
            this.ultraCheckEditorShowResetReminderPrompt.Text = "Always reset reminders";
            this.ultraCheckEditorShowResetReminderPrompt.AutoSize = true;
            this.ultraCheckEditorWakeFromSleepMode.Name = "ultraCheckEditorWakeFromSleepMode";
            this.ultraCheckEditorWakeFromSleepMode.Text = "Wake the computer for reminders";
            this.ultraCheckEditorWakeFromSleepMode.AutoSize = true;
            this.ultraLabelVoice.Name = "ultraLabelVoice";
            this.ultraLabelVoice.Text = "Voice:";
            this.ultraLabelVoice.AutoSize = true;
            this.ultraComboEditorVoice.Name = "ultraComboEditorVoice";
            this.ultraComboEditorVoice.Size = new Size(160, 22);
            this.ultraCheckEditorSpeakLettersOfAllCaps.Name = "ultraCheckEditorSpeakLettersOfAllCaps";
            this.ultraCheckEditorSpeakLettersOfAllCaps.Text = "Spell out words in capitals";
            this.ultraCheckEditorSpeakLettersOfAllCaps.AutoSize = true;
            this.ultraLabelDateTimeFormat.Name = "ultraLabelDateTimeFormat";
            this.ultraLabelDateTimeFormat.Text = "Date format:";
            this.ultraLabelDateTimeFormat.AutoSize = true;
            this.ultraComboEditorDateTimeFormat.Name = "ultraComboEditorDateTimeFormat";
            this.ultraComboEditorDateTimeFormat.Size = new Size(160, 22);
            this.ultraCheckEditorOnTop.Name = "ultraCheckEditorOnTop";
            this.ultraCheckEditorOnTop.Text = "Reminder window on top";
            this.ultraCheckEditorOnTop.AutoSize = true;
            this.ultraCheckEditorReminderCombine.Name = "ultraCheckEditorReminderCombine";
            this.ultraCheckEditorReminderCombine.Text = "Combine reminders in one window";
            this.ultraCheckEditorReminderCombine.AutoSize = true;
            this.ultraLabelPopupDocking.Name = "ultraLabelPopupDocking";
            this.ultraLabelPopupDocking.Text = "Reminder window position:";
            this.ultraLabelPopupDocking.AutoSize = true;
            this.ultraComboEditorPopupDocking.Name = "ultraComboEditorPopupDocking";
            this.ultraComboEditorPopupDocking.Size = new Size(160, 22);
            this.ultraLabelOpacity.Name = "ultraLabelOpacity";
            this.ultraLabelOpacity.Text = "Reminder window opacity:";
            this.ultraLabelOpacity.AutoSize = true;
            this.ultraTrackBarOpacity.Name = "ultraTrackBarOpacity";
            this.ultraTrackBarOpacity.Size = new Size(200, 22);
            this.ultraListViewReminderColumns.Name = "ultraListViewReminderColumns";
            this.ultraListViewReminderColumns.Size = new Size(420, 110);
            this.ultraLabelOccurenceNumbering.Name = "ultraLabelOccurenceNumbering";
            this.ultraLabelOccurenceNumbering.Text = "Occurrence numbering:";
            this.ultraLabelOccurenceNumbering.AutoSize = true;
            this.ultraComboEditorOccurenceNumbering.Name = "ultraComboEditorOccurenceNumbering";
            this.ultraComboEditorOccurenceNumbering.Size = new Size(160, 22);
            this.ultraLabelCompletedEventAppearance.Name = "ultraLabelCompletedEventAppearance";
            this.ultraLabelCompletedEventAppearance.Text = "Completed events:";
            this.ultraLabelCompletedEventAppearance.AutoSize = true;
            this.ultraComboEditorCompletedEventAppearance.Name = "ultraComboEditorCompletedEventAppearance";
            this.ultraComboEditorCompletedEventAppearance.Size = new Size(160, 22);
            this.ultraCheckEditorEventAppearanceOverride.Name = "ultraCheckEditorEventAppearanceOverride";
            this.ultraCheckEditorEventAppearanceOverride.Text = "Allow custom event appearances";
            this.ultraCheckEditorEventAppearanceOverride.AutoSize = true;
            this.ultraCheckEditorColorDatesNavigation.Name = "ultraCheckEditorColorDatesNavigation";
            this.ultraCheckEditorColorDatesNavigation.Text = "Colour dates by their events in the navigation calendar";
            this.ultraCheckEditorColorDatesNavigation.AutoSize = true;
            this.ultraCheckEditorColorDatesCalendar.Name = "ultraCheckEditorColorDatesCalendar";
            this.ultraCheckEditorColorDatesCalendar.Text = "Colour date numbers by their events";
            this.ultraCheckEditorColorDatesCalendar.AutoSize = true;
            this.ultraLabelThemeFolder.Name = "ultraLabelThemeFolder";
            this.ultraLabelThemeFolder.Text = "Theme folder:";
            this.ultraLabelThemeFolder.AutoSize = true;
            this.ultraTextEditorThemeFolder.Name = "ultraTextEditorThemeFolder";
            this.ultraTextEditorThemeFolder.Size = new Size(220, 22);
            this.ultraListViewThemeList.Name = "ultraListViewThemeList";
            this.ultraListViewThemeList.Size = new Size(420, 110);
            this.ultraButtonPreviewTheme.Name = "ultraButtonPreviewTheme";
            this.ultraButtonPreviewTheme.Text = "Preview";
            this.ultraButtonPreviewTheme.Size = new Size(95, 26);
            this.ultraButtonDefaultTheme.Name = "ultraButtonDefaultTheme";
            this.ultraButtonDefaultTheme.Text = "Default";
            this.ultraButtonDefaultTheme.Size = new Size(95, 26);
            this.ultraButtonCustomizeTheme.Name = "ultraButtonCustomizeTheme";
            this.ultraButtonCustomizeTheme.Text = "Customize...";
            this.ultraButtonCustomizeTheme.Size = new Size(95, 26);
            this.ultraButtonDetailsPaneCustomize.Name = "ultraButtonDetailsPaneCustomize";
            this.ultraButtonDetailsPaneCustomize.Text = "Details Pane...";
            this.ultraButtonDetailsPaneCustomize.Size = new Size(95, 26);
            this.ultraOptionSetDateColors.Name = "ultraOptionSetDateColors";
            this.ultraColorPickerWeekends.Name = "ultraColorPickerWeekends";
            this.ultraColorPickerWeekends.Size = new Size(120, 22);
            this.ultraButtonDateColorsAdvanced.Name = "ultraButtonDateColorsAdvanced";
            this.ultraButtonDateColorsAdvanced.Text = "Advanced...";
            this.ultraButtonDateColorsAdvanced.Size = new Size(95, 26);
            this.ultraCheckEditorUseDateSelectionColor.Name = "ultraCheckEditorUseDateSelectionColor";
            this.ultraCheckEditorUseDateSelectionColor.Text = "Selected date colour";
            this.ultraCheckEditorUseDateSelectionColor.AutoSize = true;
            this.ultraColorPickerDateSelection.Name = "ultraColorPickerDateSelection";
            this.ultraColorPickerDateSelection.Size = new Size(120, 22);
            this.ultraCheckEditorUseCurrentDateColor.Name = "ultraCheckEditorUseCurrentDateColor";
            this.ultraCheckEditorUseCurrentDateColor.Text = "Current date colour";
            this.ultraCheckEditorUseCurrentDateColor.AutoSize = true;
            this.ultraColorPickerCurrentDate.Name = "ultraColorPickerCurrentDate";
            this.ultraColorPickerCurrentDate.Size = new Size(120, 22);
            this.ultraLabelVisibleTimeSlotRange.Name = "ultraLabelVisibleTimeSlotRange";
            this.ultraLabelVisibleTimeSlotRange.Text = "Visible time range:";
            this.ultraLabelVisibleTimeSlotRange.AutoSize = true;
            this.controlTimePickerDropDownStartTime.Name = "controlTimePickerDropDownStartTime";
            this.controlTimePickerDropDownStartTime.Size = new Size(100, 22);
            this.ultraLabelVisibleTimeSlotRangeTo.Name = "ultraLabelVisibleTimeSlotRangeTo";
            this.ultraLabelVisibleTimeSlotRangeTo.Text = "to";
            this.ultraLabelVisibleTimeSlotRangeTo.AutoSize = true;
            this.controlTimePickerDropDownEndTime.Name = "controlTimePickerDropDownEndTime";
            this.controlTimePickerDropDownEndTime.Size = new Size(100, 22);
            this.ultraCheckEditorAdditionalTimeZone.Name = "ultraCheckEditorAdditionalTimeZone";
            this.ultraCheckEditorAdditionalTimeZone.Text = "Show a second time zone";
            this.ultraCheckEditorAdditionalTimeZone.AutoSize = true;
            this.ultraLabelAdditionalTimeZone.Name = "ultraLabelAdditionalTimeZone";
            this.ultraLabelAdditionalTimeZone.Text = "Time zone:";
            this.ultraLabelAdditionalTimeZone.AutoSize = true;
            this.ultraTimeZoneEditor.Name = "ultraTimeZoneEditor";
            this.ultraTimeZoneEditor.Size = new Size(160, 22);
            this.ultraTextEditorTimeZoneLabel.Name = "ultraTextEditorTimeZoneLabel";
            this.ultraTextEditorTimeZoneLabel.Size = new Size(220, 22);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Size = new Size(95, 26);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Text = "Cancel";
            this.ultraButtonCancel.Size = new Size(95, 26);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Size = new Size(95, 26);
            this.ultraTextEditorDataPassword1.PasswordChar = '*';
            this.ultraTextEditorDataPassword2.PasswordChar = '*';
            this.ultraTextEditorLocalDataLocation.ButtonsRight.Add("Browse").Text = "...";
            this.ultraTextEditorLocalDataLocation.ButtonsRight.Add("Open").Text = "Open";
            this.ultraTextEditorThemeFolder.ButtonsRight.Add("Browse").Text = "...";
            this.ultraNumericEditorDesktopCalendarEvents.MinValue = 0;
            this.ultraNumericEditorDesktopCalendarEvents.MaxValue = 365;
            this.ultraTrackBarOpacity.MinValue = 20;
            this.ultraTrackBarOpacity.MaxValue = 100;
            this.ultraListViewThemeList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewReminderColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewReminderColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraOptionSetDateColors.Size = new Size(260, 66);
            this.ultraButtonOK.DialogResult = DialogResult.OK;
            this.ultraButtonCancel.DialogResult = DialogResult.Cancel;

            // The hotkey and work day grids show their data sources.
            this.ultraDataSourceHotkeys.Band.Columns.Add("Action", typeof(string));
            this.ultraDataSourceHotkeys.Band.Columns.Add("Hotkey", typeof(Shortcut));
            this.ultraDataSourceWorkDays.Band.Columns.Add("Day", typeof(string));
            this.ultraDataSourceWorkDays.Band.Columns.Add("Work Day?", typeof(string));
            this.ultraDataSourceWorkDays.Band.Columns.Add("Work Start", typeof(string));
            this.ultraDataSourceWorkDays.Band.Columns.Add("Work End", typeof(string));
            this.ultraGridHotkeys.DataSource = this.ultraDataSourceHotkeys;
            this.ultraGridWorkDays.DataSource = this.ultraDataSourceWorkDays;

            // The tabs, each with its rows of controls.
            this.ultraTabControl.Tabs.Add("Program", "Program");
            this.ultraTabControl.Tabs.Add("Hotkey", "Hotkey");
            this.ultraTabControl.Tabs.Add("Calendar", "Calendar");
            this.ultraTabControl.Tabs.Add("Work Day", "Work Day");
            this.ultraTabControl.Tabs.Add("Sharing", "Sharing");
            this.ultraTabControl.Tabs.Add("Reminders", "Reminders");
            this.ultraTabControl.Tabs.Add("Events", "Events");
            this.ultraTabControl.Tabs.Add("Appearance", "Appearance");
            this.ultraTabControl.Tabs.Add("Proxy Settings", "Proxy Settings");
            this.ultraTabControl.Tabs.Add("Email Settings", "Email Settings");
            this.ultraTabControl.Tabs.Add("Text Messaging", "Text Messaging");
            this.ultraTabControl.Tabs.Add("Database Server", "Database Server");
            // Each tab gets its own page that its rows of controls are placed on.
            foreach (UltraTab tab in this.ultraTabControl.Tabs)
            {
                if (tab.TabPage == null)
                    tab.TabPage = new UltraTabPageControl();
            }
            int y;
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorRunAtStartup);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorShowSplash);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorMinimize);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorMinimizeToTaskTray);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorAlwaysShowOnTaskbar);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorHideMinimizeNotification);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorTaskTrayBalloon);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorTaskTrayBalloonShowPastItems);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorTaskTrayBalloonFullDate);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorAutoCheck, this.ultraComboEditorAutoUpdate);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorEnableScaling);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorPromptToDelete);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorAlwaysApplyDefaults);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraLabelPrivateDataLocation, this.ultraTextEditorLocalDataLocation);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraCheckEditorPassword, this.ultraTextEditorDataPassword1);
            y = AddRow(this.ultraTabControl.Tabs["Program"].TabPage, y, this.ultraLabelConfirmPassword, this.ultraTextEditorDataPassword2);
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Hotkey"].TabPage, y, this.ultraGridHotkeys);
            this.ultraGridHotkeys.Dock = DockStyle.Fill;
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraLabelFirstDay, this.ultraComboEditorFirstDay);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraCheckEditorShowWeekNumbers, this.ultraComboEditorWeekNumbering);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraCheckEditorShowDayOfYearNumbers);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraCheckEditorShowTooltips);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraLabelTooltipSize, this.ultraComboEditorTooltipSize);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraCheckEditorShowDescriptionsInTooltips);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraCheckEditorDesktopCalendarStatusBar);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraLabelDesktopCalendarEvents, this.ultraNumericEditorDesktopCalendarEvents);
            y = AddRow(this.ultraTabControl.Tabs["Calendar"].TabPage, y, this.ultraCheckEditorHideCompletedUpcoming);
            this.ultraGroupBoxDayAndWeekOptions.Text = "Day and week views";
            this.ultraGroupBoxDayAndWeekOptions.Location = new Point(8, y);
            this.ultraGroupBoxDayAndWeekOptions.Size = new Size(620, 110);
            this.ultraTabControl.Tabs["Calendar"].TabPage.Controls.Add(this.ultraGroupBoxDayAndWeekOptions);
            y = AddRow(this.ultraGroupBoxDayAndWeekOptions, 20, this.ultraLabelVisibleTimeSlotRange, this.controlTimePickerDropDownStartTime, this.ultraLabelVisibleTimeSlotRangeTo, this.controlTimePickerDropDownEndTime);
            y = AddRow(this.ultraGroupBoxDayAndWeekOptions, y, this.ultraCheckEditorAdditionalTimeZone);
            AddRow(this.ultraGroupBoxDayAndWeekOptions, y, this.ultraLabelAdditionalTimeZone, this.ultraTimeZoneEditor, this.ultraTextEditorTimeZoneLabel);
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Work Day"].TabPage, y, this.ultraGridWorkDays);
            this.ultraGridWorkDays.Dock = DockStyle.Fill;
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Sharing"].TabPage, y, this.ultraCheckEditorShareColors);
            y = AddRow(this.ultraTabControl.Tabs["Sharing"].TabPage, y, this.ultraCheckEditorShareCategoriesEtc);
            y = AddRow(this.ultraTabControl.Tabs["Sharing"].TabPage, y, this.ultraCheckEditorShareCalendarGroupNames);
            y = AddRow(this.ultraTabControl.Tabs["Sharing"].TabPage, y, this.ultraCheckEditorShareCompletion);
            y = AddRow(this.ultraTabControl.Tabs["Sharing"].TabPage, y, this.ultraCheckEditorShareContactData);
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorAutoComplete);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorAutoCompletePast);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorDontRemindForCompleted);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorDontRemindForPastEvents);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorReminderSnoozeWarning);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorShowResetReminderPrompt);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorWakeFromSleepMode);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraLabelVoice, this.ultraComboEditorVoice, this.ultraCheckEditorSpeakLettersOfAllCaps);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraLabelDateTimeFormat, this.ultraComboEditorDateTimeFormat);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraCheckEditorOnTop, this.ultraCheckEditorReminderCombine);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraLabelPopupDocking, this.ultraComboEditorPopupDocking);
            // The voice box reaches the position box's right edge once shown, so the check box of its row sits past that edge.
            this.ultraCheckEditorSpeakLettersOfAllCaps.Left = this.ultraComboEditorPopupDocking.Right + 6;
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraLabelOpacity, this.ultraTrackBarOpacity);
            y = AddRow(this.ultraTabControl.Tabs["Reminders"].TabPage, y, this.ultraListViewReminderColumns);
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Events"].TabPage, y, this.ultraLabelOccurenceNumbering, this.ultraComboEditorOccurenceNumbering);
            y = AddRow(this.ultraTabControl.Tabs["Events"].TabPage, y, this.ultraLabelCompletedEventAppearance, this.ultraComboEditorCompletedEventAppearance);
            y = AddRow(this.ultraTabControl.Tabs["Events"].TabPage, y, this.ultraCheckEditorEventAppearanceOverride);
            y = AddRow(this.ultraTabControl.Tabs["Events"].TabPage, y, this.ultraCheckEditorColorDatesNavigation);
            y = AddRow(this.ultraTabControl.Tabs["Events"].TabPage, y, this.ultraCheckEditorColorDatesCalendar);
            y = 8;
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraLabelThemeFolder, this.ultraTextEditorThemeFolder);
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraListViewThemeList);
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraButtonPreviewTheme, this.ultraButtonDefaultTheme, this.ultraButtonCustomizeTheme, this.ultraButtonDetailsPaneCustomize);
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraOptionSetDateColors);
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraColorPickerWeekends, this.ultraButtonDateColorsAdvanced);
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraCheckEditorUseDateSelectionColor, this.ultraColorPickerDateSelection);
            y = AddRow(this.ultraTabControl.Tabs["Appearance"].TabPage, y, this.ultraCheckEditorUseCurrentDateColor, this.ultraColorPickerCurrentDate);
            y = 8;
            y = 8;
            y = 8;
            this.controlProxySettings.Dock = DockStyle.Fill;
            this.ultraTabControl.Tabs["Proxy Settings"].TabPage.Controls.Add(this.controlProxySettings);
            this.controlEmailSettings.Dock = DockStyle.Fill;
            this.ultraTabControl.Tabs["Email Settings"].TabPage.Controls.Add(this.controlEmailSettings);
            this.controlTextMessagingSettings.Dock = DockStyle.Fill;
            this.ultraTabControl.Tabs["Text Messaging"].TabPage.Controls.Add(this.controlTextMessagingSettings);
            this.controlDatabaseServer.Dock = DockStyle.Fill;
            this.ultraTabControl.Tabs["Database Server"].TabPage.Controls.Add(this.controlDatabaseServer);
            this.ultraTabControl.Dock = DockStyle.Top;
            this.ultraTabControl.Size = new Size(660, 520);
            this.ultraButtonOK.Location = new Point(384, 530);
            this.ultraButtonCancel.Location = new Point(474, 530);
            this.ultraButtonHelp.Location = new Point(564, 530);
            this.AcceptButton = this.ultraButtonOK;
            this.CancelButton = this.ultraButtonCancel;
            this.ClientSize = new Size(660, 566);
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts the controls side by side at the given height and gives the height of the next row.
        /// </summary>
        private static int AddRow(Control parent, int y, params Control[] controls)
        {
            int x = 8;
            int height = 0;
            foreach (Control control in controls)
            {
                control.Location = new Point(x, y);
                parent.Controls.Add(control);
                x += control.Width + 6;
                height = Math.Max(height, control.Height);
            }
            return y + height + 6;
        }
    }
}
