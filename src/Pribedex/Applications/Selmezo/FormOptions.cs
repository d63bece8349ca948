/*
 * Part of an options dialog that moves settings between its controls and the rest of the program.
 * InitializeHotkeys fills the hotkey picker and a seven-row hotkey grid from the main form's
 * current shortcuts, and ultraButtonOK_Click reads those rows back by position, so the two methods
 * must keep the same row order. The OK handler also writes ProgramSettings, per-day work hours and
 * other values on m_calendarInfo, and the per-user Run registry value. The two work-day grid
 * handlers check and tidy time edits as they are typed, using m_processEvents to stop their own
 * cell writes from re-running the logic.
 */
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
  public partial class FormOptions : LocalizableForm
  {
    #region METHODS

    /// <summary>
    /// Adds 39 combo items: None, Ctrl+Shift+F1 to F12, then Ctrl+Shift+A to Z. Then it adds one
    /// grid row per global hotkey. m_initializedHotkeys is false while this runs and is set true in
    /// the finally block, whether or not filling completes.
    /// </summary>
    private void InitializeHotkeys()
    {
      try
      {
        m_initializedHotkeys = false;

        // Each item's value is the Shortcut enum member, and its display text is built from the
        // SR.GetString keys joined by "+". Because the grid cells hold these enum values, the OK
        // handler can cast them straight back to Shortcut.
        this.ultraComboEditorHotkey.Items.Add(Shortcut.None, SR.GetString("NONE"));
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF1, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F1");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF2, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F2");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF3, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F3");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF4, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F4");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF5, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F5");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF6, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F6");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF7, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F7");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF8, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F8");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF9, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F9");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF10, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F10");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF11, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F11");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF12, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F12");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftA, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+A");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftB, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+B");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftC, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+C");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftD, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+D");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftE, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+E");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftF, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+F");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftG, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+G");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftH, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+H");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftI, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+I");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftJ, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+J");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftK, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+K");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftL, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+L");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftM, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+M");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftN, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+N");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftO, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+O");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftP, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+P");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftQ, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+Q");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftR, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+R");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftS, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+S");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftT, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+T");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftU, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+U");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftV, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+V");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftW, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+W");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftX, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+X");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftY, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+Y");
        this.ultraComboEditorHotkey.Items.Add(Shortcut.CtrlShiftZ, SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+Z");


        // Column 0 holds the row label and column 1 the main form's current Shortcut.
        // ultraButtonOK_Click reads these rows by index 0 to 6 in exactly this order, so adding,
        // removing or reordering a row here needs the same change there.
        UltraDataRow activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("SHOW_MAIN_SELMEZO_WINDOW"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeyMainWindow);

        activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("SHOW_FULL_DESKTOP_CALENDAR"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeyDesktopCalendarFull);

        activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("SHOW_MINI_DESKTOP_CALENDAR"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeyDesktopCalendarMini);

        activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("CREATE_A_NEW_EVENT"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeyNewEvent);

        activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("CREATE_A_NEW_CONTACT"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeyNewContact);

        activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("DISMISS_ALL_REMINDERS"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeyDismissAllReminders);

        activeRow = this.ultraDataSourceHotkeys.Rows.Add();
        activeRow.SetCellValue(0, SR.GetString("SEARCH"));
        activeRow.SetCellValue(1, m_mainForm.GlobalHotKeySearch);
      }
      finally
      {
        m_initializedHotkeys = true;
      }
    }
    /// <summary>
    /// Turns a work-day grid row into its calendar day by casting the row index to DayOfWeekEnum.
    /// This only works while the grid rows are laid out in the enum's own order; the OK handler
    /// relies on the same mapping.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.DayOfWeek GetActiveDay(Infragistics.Win.UltraWinGrid.UltraGridRow activeRow)
    {
      DayOfWeekEnum currentDay = (DayOfWeekEnum)activeRow.Index;
      return m_calendarInfo.DaysOfWeek[currentDay];
    }

    /// <summary>
    /// F1 opens help and Escape cancels, each handled through the button handlers with a null
    /// EventArgs, so those handlers must not read their e argument. Escape also sets DialogResult
    /// to Cancel and closes the form after the cancel handler runs.
    /// </summary>
    private void FormOptions_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        this.ultraButtonHelp_Click(sender, null);
        return;
      }

      if (e.KeyCode == Keys.Escape)
      {
        this.ultraButtonCancel_Click(this, null);
        this.DialogResult = DialogResult.Cancel;
        Close();
        return;
      }
    }

    /// <summary>
    /// Copies every page of the dialog into ProgramSettings, the main form's hotkeys and
    /// m_calendarInfo, then saves the child settings controls. Any exception outside the inner
    /// registry block jumps to the final catch, so settings after the failing line are not applied,
    /// while those written before it stay changed.
    /// </summary>
    private void ultraButtonOK_Click(object sender, EventArgs e)
    {
      // This becomes true only when the scaling option actually changes value, and it is checked
      // at the end to show a message and restart.
      bool isFullDisplayedRestartRequired = false;

      try
      {
        int numRows = ultraDataSourceWorkDays.Rows.Count;

        ProgramSettings.CheckForUpdates = ultraCheckEditorAutoCheck.Checked;
        ProgramSettings.CheckForUpdatesWhen = ultraComboEditorAutoUpdate.Value.ToString();
        ProgramSettings.DisplaySplashScreenAtStartup = ultraCheckEditorShowSplash.Checked;
        ProgramSettings.MinimizeOnWindowsStartup = this.ultraCheckEditorMinimize.Checked;
        ProgramSettings.MinimizeToTaskTrayWhenClosed = this.ultraCheckEditorMinimizeToTaskTray.Checked;
        ProgramSettings.ShowOnTaskbarWhenMinimized = ultraCheckEditorAlwaysShowOnTaskbar.Checked;
        ProgramSettings.HideNotificationWhenMinimized = ultraCheckEditorHideMinimizeNotification.Checked;
        ProgramSettings.TaskTrayPopupEnabled = this.ultraCheckEditorTaskTrayBalloon.Checked;
        ProgramSettings.TaskTrayPopupShowPastItems = this.ultraCheckEditorTaskTrayBalloonShowPastItems.Checked;
        ProgramSettings.TaskTrayPopupShowFullDates = this.ultraCheckEditorTaskTrayBalloonFullDate.Checked;
        
        // The stored value is compared first, so saving with scaling unchanged never triggers a
        // restart.
        if (ProgramSettings.EnableScaling != ultraCheckEditorEnableScaling.Checked)
        {
          ProgramSettings.EnableScaling = ultraCheckEditorEnableScaling.Checked;
          isFullDisplayedRestartRequired = true;
        }

        // gather shortcut settings
        int index = 0;
        // The post-increment walks rows 0 to 6 in the order InitializeHotkeys added them. Each
        // cast unboxes the Shortcut value held in column 1.
        m_mainForm.GlobalHotKeyMainWindow = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);
        m_mainForm.GlobalHotKeyDesktopCalendarFull = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);
        m_mainForm.GlobalHotKeyDesktopCalendarMini = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);
        m_mainForm.GlobalHotKeyNewEvent = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);
        m_mainForm.GlobalHotKeyNewContact = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);
        m_mainForm.GlobalHotKeyDismissAllReminders = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);
        m_mainForm.GlobalHotKeySearch = (Shortcut)ultraDataSourceHotkeys.Rows[index++].GetCellValue(1);

        // Registry errors are caught and ignored here, so a failure to update the startup entry
        // does not stop the remaining settings from being saved.
        try
        {
          // update whether or not to load at startup
          RegistryKey runKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion", true);

          // If the Run subkey is missing, it is created so the value below can still be written.
          RegistryKey KeyWrite = runKey.OpenSubKey("Run", true);
          if (KeyWrite == null)
          {
            KeyWrite = runKey.CreateSubKey("Run");
          }

          // The value stored is the quoted executable path followed by a command-line argument.
          // That argument is 1 when the minimize option is checked and 3 otherwise, and the
          // program name from Application.ProductName is used as the value name.
          if (this.ultraCheckEditorRunAtStartup.Checked == true)
          {
            if (this.ultraCheckEditorMinimize.Checked == true)
            {
              KeyWrite.SetValue(Application.ProductName, ($"\"{Application.ExecutablePath}\" 1"));
            }
            else
            {
              KeyWrite.SetValue(Application.ProductName, ($"\"{Application.ExecutablePath}\" 3"));
            }
          }
          else
          {
            // Passing false means an absent value is not an error, so unticking the option when no
            // entry exists does nothing.
            KeyWrite.DeleteValue(Application.ProductName, false); // delete registry value
          }

          KeyWrite.Close();
        }
        catch
        { }

        // For each work-day grid row, the IsWorkDay flag is always written. Start and end times
        // are written only for work days, so non-work days keep whatever times they had before.
        for (int currentRowNum = 0; currentRowNum < numRows; currentRowNum++)
        {
          string name = (String)ultraDataSourceWorkDays.Rows[currentRowNum].GetCellValue("Day");

          // The cell is compared as text with "True", so either a bool true or the string "True"
          // counts as a work day. The AfterCellUpdate handler writes the strings "True" and
          // "False".
          bool isWorkDay = (ultraDataSourceWorkDays.Rows[currentRowNum].GetCellValue("Work Day?").ToString() == "True");

          DateTime startTime = new DateTime();
          DateTime endTime = new DateTime();

          // Both times are parsed against today's date. The success result is not checked here;
          // ultraGridWorkDays_BeforeCellUpdate already rejects edits that this same call cannot
          // parse.
          Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraDataSourceWorkDays.Rows[currentRowNum].GetCellValue("Work Start").ToString(), ref startTime, false);
          Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), ultraDataSourceWorkDays.Rows[currentRowNum].GetCellValue("Work End").ToString(), ref endTime, false);

          // This uses the same row-index-to-day cast as GetActiveDay.
          DayOfWeekEnum day = (DayOfWeekEnum)currentRowNum;

          m_calendarInfo.DaysOfWeek[day].IsWorkDay = isWorkDay;

          if (isWorkDay)
          {
            m_calendarInfo.DaysOfWeek[day].WorkDayStartTime = startTime;
            m_calendarInfo.DaysOfWeek[day].WorkDayEndTime = endTime;
          }
        }

        ProgramSettings.DesktopCalendarUpcomingEventDays = Convert.ToInt32(ultraNumericEditorDesktopCalendarEvents.Value);
        ProgramSettings.DesktopCalendarHideCompletedUpcoming = this.ultraCheckEditorHideCompletedUpcoming.Checked;
        ProgramSettings.ShowWeekNumbers = ultraCheckEditorShowWeekNumbers.Checked;
        ProgramSettings.ShowDayOfYearNumbers = ultraCheckEditorShowDayOfYearNumbers.Checked;
        ProgramSettings.WeekNumberingStandard = ultraComboEditorWeekNumbering.Value.ToString();
        ProgramSettings.ShowCalendarViewTooltips = ultraCheckEditorShowTooltips.Checked;
        ProgramSettings.TooltipSize = ultraComboEditorTooltipSize.Value.ToString();
        ProgramSettings.ShowDescriptionsInTooltips = ultraCheckEditorShowDescriptionsInTooltips.Checked;
        ProgramSettings.ShowDesktopCalendarStatusBar = ultraCheckEditorDesktopCalendarStatusBar.Checked;
        ProgramSettings.ShowDeletionPrompt = this.ultraCheckEditorPromptToDelete.Checked;
        ProgramSettings.ShowApplyDefaultsPrompt = (ultraCheckEditorAlwaysApplyDefaults.Checked == false);

        // The combo value is matched against fixed English text. Any other value leaves
        // FirstDayOfWeek as it was.
        switch (ultraComboEditorFirstDay.Value.ToString())
        {
          case "Use system default":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Default;
            break;
          case "Sunday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Sunday;
            break;
          case "Monday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Monday;
            break;
          case "Tuesday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Tuesday;
            break;
          case "Wednesday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Wednesday;
            break;
          case "Thursday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Thursday;
            break;
          case "Friday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Friday;
            break;
          case "Saturday":
            m_calendarInfo.FirstDayOfWeek = FirstDayOfWeek.Saturday;
            break;
        }

        // The password is kept with the calendar data, encrypted as FormConnectToData reads it, once
        // both boxes hold the same 5 or more letters; unticking the box removes it.
        if (!ultraCheckEditorPassword.Checked)
          m_calendarInfo.Tag = null;
        else if (ultraTextEditorDataPassword1.Text.Length >= 5 && ultraTextEditorDataPassword1.Text == ultraTextEditorDataPassword2.Text)
          m_calendarInfo.Tag = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ultraTextEditorDataPassword1.Text, FormConnectToData.PASSWORD_KEY, true);

        // The pickers' TimeSpans are stored as whole minutes after midnight, with any fraction cut
        // off. For example, 8:30 becomes 510 and 17:00 becomes 1020.
        TimeSpan startspan = controlTimePickerDropDownStartTime.Value;
        TimeSpan endspan = controlTimePickerDropDownEndTime.Value;

        ProgramSettings.FirstTimeSlotMinutes = ((int)startspan.TotalMinutes);
        ProgramSettings.LastTimeSlotMinutes = ((int)endspan.TotalMinutes);

        ProgramSettings.ReminderDateTimeFormat = ultraComboEditorDateTimeFormat.Value.ToString();
        // Only combo indexes 0 to 3 map to a format. No selection (-1) or any other index keeps
        // the previous OccurrenceNumberFormat.
        switch (ultraComboEditorOccurenceNumbering.SelectedIndex)
        {
          case 0:
            ProgramSettings.OccurrenceNumberFormat = OccurrenceNumberFormat.POUND;
            break;

          case 1:
            ProgramSettings.OccurrenceNumberFormat = OccurrenceNumberFormat.ENGLISH;
            break;

          case 2:
            ProgramSettings.OccurrenceNumberFormat = OccurrenceNumberFormat.NUMBER_ONLY;
            break;

          case 3:
            ProgramSettings.OccurrenceNumberFormat = OccurrenceNumberFormat.NUMBER_LIST;
            break;
        }


        // The old sharing flags are captured before they are overwritten, so the remote updates
        // below run only when a flag changes from off to on.
        bool shareItemAttributesPrevious = ProgramSettings.ShareItemAttributes;
        bool shareCalendarGroupNamesPrevious = ProgramSettings.ShareCalendarGroupNames;
        bool shareContactDataPrevious = ProgramSettings.ShareContactData;

        ProgramSettings.ShareItemAppearances = ultraCheckEditorShareColors.Checked;
        ProgramSettings.ShareItemAttributes = ultraCheckEditorShareCategoriesEtc.Checked;
        ProgramSettings.ShareCalendarGroupNames = ultraCheckEditorShareCalendarGroupNames.Checked;
        ProgramSettings.ShareEventCompletionStatus = ultraCheckEditorShareCompletion.Checked;
        ProgramSettings.ShareContactData = ultraCheckEditorShareContactData.Checked;
        this.controlDatabaseServer.Save();

        // When item-attribute sharing has just been turned on, categories, priorities and
        // locations are pushed through Database.Instance. Turning it off, or leaving it on, pushes
        // nothing.
        if (ProgramSettings.ShareItemAttributes && !shareItemAttributesPrevious)
        {
          Database.Instance.UpdateRemoteCategories();
          Database.Instance.UpdateRemotePriorities();
          Database.Instance.UpdateRemoteLocations();
        }

        if (ProgramSettings.ShareCalendarGroupNames && !shareCalendarGroupNamesPrevious)
        {
          Database.Instance.UpdateRemoteCalendarGroups();
        }

        ProgramSettings.AutoCompleteWhenDismissed = this.ultraCheckEditorAutoComplete.Checked;
        ProgramSettings.AutoCompleteWhenPast = this.ultraCheckEditorAutoCompletePast.Checked;
        ProgramSettings.DisableReminderWhenCompleted = this.ultraCheckEditorDontRemindForCompleted.Checked;
        ProgramSettings.DisableReminderWhenPast = this.ultraCheckEditorDontRemindForPastEvents.Checked;
        ProgramSettings.WarnWhenSnoozePastStartTime = this.ultraCheckEditorReminderSnoozeWarning.Checked;
        ProgramSettings.VoiceReminderSpeakLettersOfAllCaps = ultraCheckEditorSpeakLettersOfAllCaps.Checked;
        // If no voice is selected, an empty string is stored instead of calling ToString on null.
        if (ultraComboEditorVoice.Value != null)
        {
          ProgramSettings.DefaultVoice = ultraComboEditorVoice.Value.ToString();
        }
        else
        {
          ProgramSettings.DefaultVoice = "";
        }
        ProgramSettings.PopupReminderWindowTopMost = ultraCheckEditorOnTop.Checked;
        // List items are looked up by these exact key strings, so renaming a column item in the
        // designer breaks this lookup.
        ProgramSettings.PopupReminderWindowColumnVisibleCalendar = ultraListViewReminderColumns.Items["Calendar"].CheckState == CheckState.Checked;
        ProgramSettings.PopupReminderWindowColumnVisibleLocation = ultraListViewReminderColumns.Items["Location"].CheckState == CheckState.Checked;
        ProgramSettings.PopupReminderWindowColumnVisibleStartTime = ultraListViewReminderColumns.Items["Start Time"].CheckState == CheckState.Checked;
        ProgramSettings.PopupReminderWindowColumnVisibleDueIn = ultraListViewReminderColumns.Items["Due In"].CheckState == CheckState.Checked;
        ProgramSettings.ReminderWindowCombine = ultraCheckEditorReminderCombine.Checked;
        ProgramSettings.ReminderWindowDocking = this.ultraComboEditorPopupDocking.Value.ToString();
        ProgramSettings.PopupReminderWindowOpacity = ultraTrackBarOpacity.Value;
        ProgramSettings.AlwaysResetReminder = ultraCheckEditorShowResetReminderPrompt.Checked;
        ProgramSettings.ReminderWakeFromSleep = ultraCheckEditorWakeFromSleepMode.Checked;

        // When the preview button is enabled, its click handler runs first. That handler runs
        // before the next line reads m_previewThemeFilename.
        if (this.ultraButtonPreviewTheme.Enabled == true)
        {
          ultraButtonPreviewTheme_Click(sender, e);
        }

        // Only the file name is kept and the directory part is dropped. For example, a path ending
        // in themes\blue.isl is stored as blue.isl.
        ProgramSettings.ThemeFile = new FileInfo(m_previewThemeFilename).Name;

        // The date-colors option set maps index 1 to weekend coloring and index 2 to advanced
        // colors. Index 0 clears both flags.
        ProgramSettings.WeekendDateUsesColorFlag = (this.ultraOptionSetDateColors.CheckedIndex == 1);
        ProgramSettings.DatesUseAdvancedColors = (this.ultraOptionSetDateColors.CheckedIndex == 2);
        ProgramSettings.WeekendDateUsesColorValue = this.ultraColorPickerWeekends.Color;
        ProgramSettings.SelectedDateUsesColorFlag = this.ultraCheckEditorUseDateSelectionColor.Checked;
        ProgramSettings.SelectedDateUsesColorValue = ultraColorPickerDateSelection.Color;
        ProgramSettings.CurrentDateUsesColorFlag = this.ultraCheckEditorUseCurrentDateColor.Checked;
        ProgramSettings.CurrentDateUsesColorValue = ultraColorPickerCurrentDate.Color;
        // The per-day colors come from FormDateColors' static properties rather than from controls
        // on this form.
        ProgramSettings.SundayUsesColorValue = FormDateColors.SundayColor;
        ProgramSettings.MondayUsesColorValue = FormDateColors.MondayColor;
        ProgramSettings.TuesdayUsesColorValue = FormDateColors.TuesdayColor;
        ProgramSettings.WednesdayUsesColorValue = FormDateColors.WednesdayColor;
        ProgramSettings.ThursdayUsesColorValue = FormDateColors.ThursdayColor;
        ProgramSettings.FridayUsesColorValue = FormDateColors.FridayColor;
        ProgramSettings.SaturdayUsesColorValue = FormDateColors.SaturdayColor;
        ProgramSettings.ColorDatesUsingEventAppearance = ultraCheckEditorColorDatesNavigation.Checked;
        ProgramSettings.ColorDateNumbersUsingEventAppearance = ultraCheckEditorColorDatesCalendar.Checked;
        // The combo's Value is cast directly, so its items must hold CompletedEventAppearanceType
        // values.
        ProgramSettings.CompletedEventAppearance = (CompletedEventAppearanceType)ultraComboEditorCompletedEventAppearance.Value;
        ProgramSettings.AllowCustomEventAppearances = ultraCheckEditorEventAppearanceOverride.Checked;

        // Proxy, email and text-message settings are saved by their own controls, after all the
        // direct settings above have been written.
        this.controlProxySettings.SaveSettings();
        this.controlEmailSettings.SaveSettings();
        this.controlTextMessagingSettings.SaveSettings();

        // The restart is requested only after the user has closed the message box.
        if (isFullDisplayedRestartRequired)
        {
          FormMessageBox.Show(this, SR.GetString("SELMEZO_NEEDS_TO_RESTART_FOR_UPDATED_OPTIONS"),
                              SR.GetString("SELMEZO_NEEDS_TO_RESTART"),
                              MessageBoxButtons.OK);

          m_mainForm.Restart();
        }
      }
      catch (Exception e2)
      {
        ErrorHandler.DisplayError(e2);
      }
    }
    /// <summary>
    /// Rejects an edit to Work Start or Work End when its new text cannot be parsed as a time for
    /// today. Setting e.Cancel keeps the old value in the cell, and other columns are not checked.
    /// </summary>
    private void ultraGridWorkDays_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
    {
      try
      {
        if (e.Cell.Column.Key == "Work Start" || e.Cell.Column.Key == "Work End")
        {
          DateTime time = DateTime.Now;

          // The parsed time itself is thrown away; only the parse result is used, to decide
          // whether to cancel.
          e.Cancel = (!Utilities.StringToDateTime(DateTime.Today.ToShortDateString(), e.NewValue.ToString(), ref time, false));
        }

      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }
    /// <summary>
    /// Keeps each work-day row consistent after a time edit. An emptied time clears both times and
    /// marks the day as not a work day. Otherwise the day is marked as a work day and the other
    /// time is adjusted so the end is never before the start. The catch sets m_processEvents back
    /// to true, so an error cannot leave the handler switched off.
    /// </summary>
    private void ultraGridWorkDays_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
    {
      try
      {
        if (m_processEvents)
        {
          if (e.Cell.Column.Key == "Work Start" || e.Cell.Column.Key == "Work End")
          {
            if (e.Cell.Text.Trim().Length == 0)
            {
              // The handler is switched off while it writes three cells, because each write raises
              // this event again. Without this, clearing Work End would re-enter and process the
              // clear a second time.
              m_processEvents = false;
              e.Cell.Row.Cells["Work Day?"].Value = "False";
              e.Cell.Row.Cells["Work End"].Value = "";
              e.Cell.Row.Cells["Work Start"].Value = "";
              m_processEvents = true;
            }
            else
            {
              // This write re-enters the handler with m_processEvents still true, but the Work
              // Day? column matches neither time key, so nothing more happens.
              e.Cell.Row.Cells["Work Day?"].Value = "True";

              // Both times are read from the cells' display text against today's date, so they
              // compare only by time of day.
              var startTime = Utilities.GetDateTime(DateTime.Today, e.Cell.Row.Cells["Work Start"].Text);
              var endTime = Utilities.GetDateTime(DateTime.Today, e.Cell.Row.Cells["Work End"].Text);

              if (e.Cell.Column.Key == "Work Start")
              {
                // Here start moved past end, or end is empty, so end is set equal to start. For
                // example, a start changed to 10:00 with an end of 9:00 sets the end to 10:00.
                // That write re-enters as a Work End edit with both times equal, so the recursion
                // stops there.
                if ((endTime < startTime) || (e.Cell.Row.Cells["Work End"].Value.ToString().Length == 0))
                {
                  e.Cell.Row.Cells["Work End"].Value = Utilities.GetShortTimeString(startTime);
                }
              }
              else if (e.Cell.Column.Key == "Work End")
              {
                // This mirrors the Work Start case: if the end is set before the start, or the
                // start is empty, the start is set to the end time.
                if ((endTime < startTime) || (e.Cell.Row.Cells["Work Start"].Value.ToString().Length == 0))
                {
                  e.Cell.Row.Cells["Work Start"].Value = Utilities.GetShortTimeString(endTime);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Restores event processing when an exception happens between the disable and re-enable
        // writes above, so later edits are still handled.
        m_processEvents = true;
        ErrorHandler.DisplayError(ex);
      }
    }
    #endregion METHODS 
  }
}
