/*
 * Shows the recent reminders stored in ProgramSettings.RecentReminders as a list of events and
 * tasks, with each row's reminder status read from the linked calendar appointment.
 * RefreshReminderList rebuilds the rows from scratch, and each row's key is the raw settings
 * string, which the click and activation handlers split again. Changes on the shared calendar are
 * marshalled to the UI thread and collapsed by a short timer into one rebuild. Closing a modeless
 * window only hides it, so the form is reused, and Dispose detaches every handler, including the
 * calendar subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    //-----------------------------------------------------------------------------
    // This form displays recent and upcoming reminders.
    //-----------------------------------------------------------------------------
    public class FormRecentReminders : LocalizableForm
    {
        //-----------------------------------------------------------------------------
        // Local variables
        //-----------------------------------------------------------------------------
        private static FormMain m_mainForm;
        /// <summary>
        /// Static, so every instance shares it and the most recently constructed form's calendar is
        /// the one used; Dispose unsubscribes from whatever instance this field holds at that
        /// moment.
        /// </summary>
        private static Infragistics.Win.UltraWinSchedule.UltraCalendarInfo m_calendarInfo;
        /// <summary>
        /// Set when a calendar change touches a listed appointment and cleared by the timer tick;
        /// while it stays true, each further change just restarts the timer without scanning the
        /// rows again.
        /// </summary>
        private bool m_refreshNeeded;
        //-----------------------------------------------------------------------------
        // Windows Form Designer generated code
        //-----------------------------------------------------------------------------
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        /// <summary>
        /// Each row's Key is the raw recent-reminder string, Tag is the Appointment it refers to,
        /// and sub-items live in the "Reminder", "Start/Due" and "Active" columns.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewRecentReminders;
        private Infragistics.Win.Misc.UltraButton ultraButtonProcess;
        private Infragistics.Win.Misc.UltraButton ultraButtonOpen;
        /// <summary>
        /// Images are looked up by key: "ACTIVE" marks the active row and the other keys match the
        /// reminder type names used in the recent-reminder strings.
        /// </summary>
        private System.Windows.Forms.ImageList imageListReminderTypes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorOnTop;
        /// <summary>
        /// Debounce timer with a 200 ms interval. The designer enables it, so one refresh also runs
        /// about 200 ms after construction.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;

        /// <summary>
        /// Container that owns the image list and timer, so disposing it in Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //-----------------------------------------------------------------------------
        public FormRecentReminders(FormMain mainForm, Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo)
        {
            // Must come first because InitializeStrings and the lines below use controls that this
            // call creates.
            InitializeComponent();
            InitializeStrings();

            // These fields are static, so each new form overwrites the values any earlier instance
            // set.
            m_mainForm = mainForm;
            m_calendarInfo = calendarInfo;
            // The matching unsubscription is in Dispose. Without it, the calendar would keep
            // calling into this form after it is gone.
            m_calendarInfo.CalendarInfoChanged += calendarInfo_CalendarInfoChanged;

            // Setting Checked raises CheckedChanged when the value differs from the designer
            // default, and that applies TopMost. The stored setting already matches, so nothing is
            // written back.
            ultraCheckEditorOnTop.Checked = ProgramSettings.RecentRemindersTopMost;

            // Redraw the form
            try
            {
                // RefreshReminderList logs the error and rethrows it, so the error is shown here
                // and construction still finishes with whatever rows were built.
                RefreshReminderList();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }


        }
        //-----------------------------------------------------------------------------

        protected override void InitializeStrings()
        {
            // Replaces designer captions with localized text. The column keys "Reminder" and
            // "Start/Due" must match the keys set in InitializeComponent, or the indexer lookup
            // fails and an error is displayed.
            try
            {
                ultraListViewRecentReminders.MainColumn.Text = SR.GetString("EVENT_TASK");
                ultraListViewRecentReminders.SubItemColumns["Reminder"].Text = SR.GetString("REMINDER_STATUS");
                ultraListViewRecentReminders.SubItemColumns["Start/Due"].Text = SR.GetString("START_DUE");
                ultraCheckEditorOnTop.Text = SR.GetString("ALWAYS_ON_TOP");
                // Default captions. ItemActivated switches them to Open Task or Resend according
                // to the active row.
                ultraButtonProcess.Text = SR.GetString("REDISPLAY");
                ultraButtonOpen.Text = SR.GetString("OPEN_EVENT");
                ultraListViewRecentReminders.Text = SR.GetString("EVENT_TASK");
                ultraButtonClose.Text = SR.GetString("CLOSE");
                ultraButtonHelp.Text = SR.GetString("HELP");
                Text = SR.GetString("RECENT_REMINDERS");
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //-----------------------------------------------------------------------------
        // Refresh the reminder list.
        //-----------------------------------------------------------------------------
        public void RefreshReminderList()
        {
            // Wrappers to catch any errors that may occur
            try
            {
                // Refresh list
                ultraListViewRecentReminders.Items.Clear();
                // Populate list
                foreach (string recentReminder in ProgramSettings.RecentReminders)
                {
                    try
                    {
                        // A stored entry is newline-separated: type, appointment id, reminder type
                        // and an optional interval index. For example, "TASK\n17\nEMAIL\n2" gives
                        // type TASK, id "17", reminder type EMAIL and index 2.
                        string[] recentReminderParts = recentReminder.Split('\n');

                        // With no fourth part the index stays 0, so three-part entries address the
                        // first reminder interval.
                        int reminderTimeIntervalIndex = 0;
                        // Only exactly four parts are read as an index. A non-numeric value throws
                        // in Convert.ToInt32, and the per-entry catch shows the error and moves on
                        // to the next entry.
                        if (recentReminderParts.Length == 4)
                            reminderTimeIntervalIndex = Convert.ToInt32(recentReminderParts[3]);

                        // Entries with fewer than three parts produce no row and no error. Types
                        // other than TASK and EVENT are ignored in the same way.
                        if (recentReminderParts.Length >= 3)
                        {
                            string type = recentReminderParts[0];
                            string id = recentReminderParts[1];
                            string reminderType = recentReminderParts[2];

                            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem = null;

                            if (type == "TASK")
                            {
                                // The id is resolved against the calendar each time, so a deleted
                                // appointment simply yields no row.
                                Infragistics.Win.UltraWinSchedule.Appointment taskAppointment = Utilities.GetAppointmentFromId(id);
                                // Only appointments whose Tag holds task data count as tasks.
                                // Anything else under a TASK entry is dropped from the list.
                                if (taskAppointment != null && taskAppointment.Tag is SerializableTaskData)
                                {
                                    // Recurring tasks don't currently support reminders, yet they might appear as recent:
                                    // - when their reminder settings were previously edited, New "TASK(Root)" "Reminder" would exist
                                    // - the user starts editing the recurring task without making this change to the reminder
                                    // - the OK button or Apply menu item are clicked (to allow choosing the changes to apply)
                                    // - at this point, the the recent reminder would still exist, and without checking here, the
                                    //   FormRecentReminders window would show a timeless date in the "Start/Due" column.
                                    // So, the logic will just skip any recent reminders that reference recurring tasks.
                                    if (taskAppointment.EndDateTime.Year == DateTime.MinValue.Year)
                                        continue;

                                    // Reminder settings and status come from the task data decoded
                                    // from the Tag, while dates, subject and appearance come from
                                    // the Appointment itself.
                                    TaskData td = Utilities.GetTaskData(taskAppointment);
                                    // Passing the raw entry string makes it the item key, which
                                    // the Process, Open and activation handlers split again to
                                    // recover type, id and reminder type.
                                    ultraListViewItem = ultraListViewRecentReminders.Items.Add(recentReminder);
                                    ultraListViewItem.Tag = taskAppointment;
                                    ultraListViewItem.Value = taskAppointment.Subject;

                                    // Wrapping the start time with the all-day flag gives the
                                    // column a value that sorts by date rather than by display
                                    // text.
                                    ultraListViewItem.SubItems["Start/Due"].Value = new SortableDateTime(taskAppointment.StartDateTime, taskAppointment.AllDayEvent);

                                    // Any previous appearance is released before the cloned one
                                    // replaces it.
                                    if (ultraListViewItem.Appearance != null)
                                    {
                                        ultraListViewItem.Appearance.Dispose();
                                        ultraListViewItem.Appearance = null;
                                    }
                                    // A clone is used so that later changes to the row's image and
                                    // alignment, or disposal of the row, leave the appointment's
                                    // own appearance untouched.
                                    ultraListViewItem.Appearance = (Infragistics.Win.AppearanceBase)taskAppointment.Appearance.Clone();
                                    // Looked up by the reminder type key. A type with no matching
                                    // image key leaves the row without an icon.
                                    ultraListViewItem.Appearance.Image = imageListReminderTypes.Images[reminderType];
                                    ultraListViewItem.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;

                                    // Defaults for a reminder that is not snoozed. snoozeUntil is
                                    // only meaningful when isSnoozed becomes true.
                                    bool isSnoozed = false;
                                    DateTime snoozeUntil = DateTime.Now;
                                    ReminderStatus status = null;

                                    // Status is kept per user, so the owner's current user name
                                    // selects which user's dismissed and snooze record is read.
                                    string currentUser = Utilities.GetCurrentUsername(taskAppointment.Owner);
                                    // Snooze information is only looked up for an enabled
                                    // reminder. A disabled reminder can therefore never show as
                                    // snoozed.
                                    if (taskAppointment.Reminder != null && taskAppointment.Reminder.Enabled)
                                    {
                                        if (reminderType == "POPUP")
                                        {
                                            status = Utilities.GetPopupReminderStatus(td.Reminder, reminderTimeIntervalIndex, currentUser);
                                        }
                                        else if (reminderType == "DESKTOP_ALERT")
                                        {
                                            status = Utilities.GetDesktopAlertStatus(td.Reminder, reminderTimeIntervalIndex, currentUser);
                                        }

                                        if (status != null && status.SnoozeInfo != null)
                                        {
                                            // GetSnoozedUntil reports through its return value
                                            // whether the snooze is still in effect, and writes
                                            // the computed end time into snoozeUntil by reference.
                                            isSnoozed = Utilities.GetSnoozedUntil(taskAppointment, new DateTime(status.SnoozeInfo.TimeSnoozedTicks), status.SnoozeInfo.SnoozeInterval, status.SnoozeInfo.SnoozeUnits, ref snoozeUntil);
                                            // A snooze end that has already passed is moved
                                            // forward one minute. For example, an end of 10:00
                                            // seen at 10:00:30 is shown as 10:01.
                                            if (isSnoozed && snoozeUntil < DateTime.Now)
                                                snoozeUntil = snoozeUntil.AddMinutes(1);
                                        }
                                    }

                                    // The status text is chosen per reminder type. If no case
                                    // applies, the Reminder cell stays empty.
                                    switch (reminderType)
                                    {
                                        case "POPUP":
                                            // The status is fetched again here so that a dismissed
                                            // reminder is reported even when the reminder is
                                            // disabled and the block above was skipped.
                                            status = Utilities.GetPopupReminderStatus(td.Reminder, reminderTimeIntervalIndex, currentUser);
                                            if (status != null)
                                            {
                                                // Priority is dismissed, then snoozed, then
                                                // suppressed because the task is completed. A
                                                // pending reminder matches none of these and leaves
                                                // the cell blank.
                                                if (status.Dismissed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("POPUP_REMINDER_DISMISSED");
                                                else if (isSnoozed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("POPUP_REMINDER_SNOOZED_UNTIL_X"), Utilities.GetFormattedDateTimeString(snoozeUntil, false, false));
                                                else if (ProgramSettings.DisableReminderWhenCompleted && td.Completed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("POPUP_REMINDER_WILL_NOT_BE_DISPLAYED_BECAUSE_THE_TASK_IS_COMPLETED");
                                            }
                                            break;
                                        case "DESKTOP_ALERT":
                                            status = Utilities.GetDesktopAlertStatus(td.Reminder, reminderTimeIntervalIndex, currentUser);
                                            if (status != null)
                                            {
                                                if (status.Dismissed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("DESKTOP_ALERT_DISMISSED");
                                                else if (isSnoozed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("DESKTOP_ALERT_SNOOZED_UNTIL_X"), Utilities.GetFormattedDateTimeString(snoozeUntil, false, false));
                                                else if (ProgramSettings.DisableReminderWhenCompleted && td.Completed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("DESKTOP_ALERT_WILL_NOT_BE_DISPLAYED_BECAUSE_THE_TASK_IS_COMPLETED");
                                            }
                                            break;
                                        // Transmission times are stored as DateTime ticks. Zero
                                        // means nothing has been sent yet, and the cell is left
                                        // blank.
                                        case "EMAIL":
                                            if (td.Reminder.Email.TransmissionTimeLatest > 0)
                                            {
                                                // The ticks are turned back into a DateTime only for
                                                // display through the shared date formatter.
                                                DateTime transmissionTime = new DateTime(td.Reminder.Email.TransmissionTimeLatest);
                                                ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("EMAIL_REMINDER_SENT_X"), Utilities.GetFormattedDateTimeString(transmissionTime, false, false));
                                            }
                                            break;
                                        case "TEXT_MESSAGE":
                                            if (td.Reminder.TextMessage.TransmissionTimeLatest > 0)
                                            {
                                                DateTime transmissionTime = new DateTime(td.Reminder.TextMessage.TransmissionTimeLatest);
                                                ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("TEXT_MESSAGE_REMINDER_SENT_X"), Utilities.GetFormattedDateTimeString(transmissionTime, false, false));
                                            }
                                            break;
                                        case "VOICE":
                                            if (td.Reminder.Voice.TransmissionTimeLatest > 0)
                                            {
                                                DateTime transmissionTime = new DateTime(td.Reminder.Voice.TransmissionTimeLatest);
                                                ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("VOICE_REMINDER_PHONED_X"), Utilities.GetFormattedDateTimeString(transmissionTime, false, false));
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    if (ultraListViewItem != null)
                                        ultraListViewRecentReminders.Items.Remove(ultraListViewItem);
                                }
                            }
                            else if (type == "EVENT")
                            {
                                // The same id lookup as for tasks. Here the appointment must not
                                // be a recurring root, must not be removed and must not carry task
                                // data.
                                Infragistics.Win.UltraWinSchedule.Appointment eventAppointment = Utilities.GetAppointmentFromId(id);
                                if (eventAppointment != null && !eventAppointment.IsRecurringAppointmentRoot && !eventAppointment.IsRemoved && !(eventAppointment.Tag is SerializableTaskData))
                                {
                                    // Event data supplies the reminder settings, completion flag
                                    // and occurrence-number preference.
                                    EventData ed = Utilities.GetEventData(eventAppointment);
                                    ultraListViewItem = ultraListViewRecentReminders.Items.Add(recentReminder);
                                    ultraListViewItem.Tag = eventAppointment;

                                    // The row caption starts as the subject and may get an
                                    // occurrence suffix appended below.
                                    string appID = eventAppointment.Subject;
                                    string username = Utilities.GetCurrentUsername(eventAppointment.Owner);
                                    bool showOccurrenceNumber = ed.ShowOccurrenceNumber;
                                    // An occurrence that does not ask for numbering itself still
                                    // inherits the setting from its recurring root. For example, a
                                    // root with numbering on gives every occurrence a suffix.
                                    if (!showOccurrenceNumber && eventAppointment.RecurringAppointmentRoot != null)
                                        showOccurrenceNumber = Utilities.GetEventData(eventAppointment.RecurringAppointmentRoot).ShowOccurrenceNumber;
                                    if (showOccurrenceNumber)
                                        appID += Utilities.GetOccurrenceString(eventAppointment);
                                    ultraListViewItem.Value = appID;

                                    ultraListViewItem.SubItems["Start/Due"].Value = new SortableDateTime(eventAppointment.StartDateTime, eventAppointment.AllDayEvent);

                                    // If the appointment color has not yet been set (no default), set it to the background appearance for the owner of this appointment.
                                    if (eventAppointment.Owner != null)
                                    {
                                        // This changes the calendar appointment itself, not only
                                        // the row. An appointment with no back color of its own
                                        // takes a copy of its owner's header appearance.
                                        if (eventAppointment.Appearance == null || !eventAppointment.Appearance.HasPropertyBeenSet(Infragistics.Win.AppearancePropFlags.BackColor))
                                            eventAppointment.Appearance = (Infragistics.Win.AppearanceBase)eventAppointment.Owner.HeaderAppearance.Clone();
                                    }

                                    if (ultraListViewItem.Appearance != null)
                                    {
                                        ultraListViewItem.Appearance.Dispose();
                                        ultraListViewItem.Appearance = null;
                                    }
                                    // A clone keeps the row's later changes from reaching the
                                    // appointment.
                                    ultraListViewItem.Appearance = (Infragistics.Win.AppearanceBase)eventAppointment.Appearance.Clone();
                                    // Forcing an opaque foreground, default background alpha and a
                                    // full alpha level keeps the row readable even when the
                                    // appointment's own appearance is translucent.
                                    ultraListViewItem.Appearance.ForegroundAlpha = Infragistics.Win.Alpha.Opaque;
                                    ultraListViewItem.Appearance.BackColorAlpha = Infragistics.Win.Alpha.Default;
                                    ultraListViewItem.Appearance.AlphaLevel = 255;
                                    ultraListViewItem.Appearance.Image = imageListReminderTypes.Images[reminderType];
                                    ultraListViewItem.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;

                                    // Snooze handling matches the task branch, but uses the event
                                    // owner's user name and the event reminder data.
                                    bool isSnoozed = false;
                                    DateTime snoozeUntil = DateTime.Now;
                                    ReminderStatus status = null;
                                    if (eventAppointment.Reminder != null && eventAppointment.Reminder.Enabled)
                                    {
                                        if (reminderType == "POPUP")
                                        {
                                            status = Utilities.GetPopupReminderStatus(ed.Reminder, reminderTimeIntervalIndex, username);
                                        }
                                        else if (reminderType == "DESKTOP_ALERT")
                                        {
                                            status = Utilities.GetDesktopAlertStatus(ed.Reminder, reminderTimeIntervalIndex, username);
                                        }

                                        if (status != null && status.SnoozeInfo != null)
                                        {
                                            isSnoozed = Utilities.GetSnoozedUntil(eventAppointment, new DateTime(status.SnoozeInfo.TimeSnoozedTicks), status.SnoozeInfo.SnoozeInterval, status.SnoozeInfo.SnoozeUnits, ref snoozeUntil);
                                            if (isSnoozed && snoozeUntil < DateTime.Now)
                                                snoozeUntil = snoozeUntil.AddMinutes(1);
                                        }
                                    }

                                    // The status text follows the task rules, with the
                                    // event-completed messages in place of the task ones.
                                    switch (reminderType)
                                    {
                                        case "POPUP":
                                            // Fetched again so that a dismissed state still shows
                                            // when the reminder is disabled and the earlier lookup
                                            // was skipped.
                                            status = Utilities.GetPopupReminderStatus(ed.Reminder, reminderTimeIntervalIndex, username);
                                            if (status != null)
                                            {
                                                if (status.Dismissed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("POPUP_REMINDER_DISMISSED");
                                                else if (isSnoozed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("POPUP_REMINDER_SNOOZED_UNTIL_X"), Utilities.GetFormattedDateTimeString(snoozeUntil, false, false));
                                                else if (ProgramSettings.DisableReminderWhenCompleted && ed.Completed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("POPUP_REMINDER_WILL_NOT_BE_DISPLAYED_BECAUSE_THE_EVENT_IS_COMPLETED");
                                            }
                                            break;
                                        case "DESKTOP_ALERT":
                                            status = Utilities.GetDesktopAlertStatus(ed.Reminder, reminderTimeIntervalIndex, username);
                                            if (status != null)
                                            {
                                                if (status.Dismissed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("DESKTOP_ALERT_DISMISSED");
                                                else if (isSnoozed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("DESKTOP_ALERT_SNOOZED_UNTIL_X"), Utilities.GetFormattedDateTimeString(snoozeUntil, false, false));
                                                else if (ProgramSettings.DisableReminderWhenCompleted && ed.Completed)
                                                    ultraListViewItem.SubItems["Reminder"].Value = SR.GetString("DESKTOP_ALERT_WILL_NOT_BE_DISPLAYED_BECAUSE_THE_EVENT_IS_COMPLETED");
                                            }
                                            break;
                                        case "EMAIL":
                                            // A zero tick count means no email has been sent, so
                                            // the cell stays empty.
                                            if (ed.Reminder.Email.TransmissionTimeLatest > 0)
                                            {
                                                DateTime transmissionTime = new DateTime(ed.Reminder.Email.TransmissionTimeLatest);
                                                ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("EMAIL_REMINDER_SENT_X"), Utilities.GetFormattedDateTimeString(transmissionTime, false, false));
                                            }
                                            break;
                                        case "TEXT_MESSAGE":
                                            if (ed.Reminder.TextMessage.TransmissionTimeLatest > 0)
                                            {
                                                DateTime transmissionTime = new DateTime(ed.Reminder.TextMessage.TransmissionTimeLatest);
                                                ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("TEXT_MESSAGE_REMINDER_SENT_X"), Utilities.GetFormattedDateTimeString(transmissionTime, false, false));
                                            }
                                            break;
                                        case "VOICE":
                                            if (ed.Reminder.Voice.TransmissionTimeLatest > 0)
                                            {
                                                DateTime transmissionTime = new DateTime(ed.Reminder.Voice.TransmissionTimeLatest);
                                                ultraListViewItem.SubItems["Reminder"].Value = string.Format(SR.GetString("VOICE_REMINDER_PHONED_X"), Utilities.GetFormattedDateTimeString(transmissionTime, false, false));
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    if (ultraListViewItem != null)
                                        ultraListViewRecentReminders.Items.Remove(ultraListViewItem);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in one entry is shown and skipped, so the remaining entries
                        // are still listed.
                        ErrorHandler.DisplayError(ex);
                    }
                }
                // Init
                try
                {
                    // This runs after all entries are processed, so the first row and the column
                    // widths reflect the complete list.
                    if (ultraListViewRecentReminders.Items.Count > 0)
                    {
                        // An existing active row is kept. Otherwise the first row is activated,
                        // which raises ItemActivated and sets the button captions and the active
                        // marker.
                        if (ultraListViewRecentReminders.ActiveItem == null)
                            ultraListViewRecentReminders.Items[0].Activate();
                        // Each column is sized to fit both its header and its widest cell.
                        ultraListViewRecentReminders.SubItemColumns["Start/Due"].PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader);
                        ultraListViewRecentReminders.SubItemColumns["Reminder"].PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader);
                        ultraListViewRecentReminders.MainColumn.PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader);
                    }
                    else
                    {
                        // With no rows, Open and Redisplay are disabled. They are re-enabled
                        // through ItemSelectionChanged once a row becomes active.
                        ultraButtonOpen.Enabled = false;
                        ultraButtonProcess.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                }

            }
            catch (Exception ex)
            {
                // The error is recorded and then rethrown, leaving it to the caller to decide how
                // to report it.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        //-----------------------------------------------------------------------------
        // This function processes the close event.
        //-----------------------------------------------------------------------------
        private void FormRecentReminders_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Only user or code-initiated closes of the modeless window are changed into a
                // hide. The form stays alive for reuse, while a dialog, Windows shutdown, Task
                // Manager and Application.Exit still close it.
                if (!Modal && e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.TaskManagerClosing && e.CloseReason != CloseReason.ApplicationExitCall)
                {
                    // Cancelling and hiding keeps the list, its handlers and the calendar
                    // subscription alive for the next showing.
                    e.Cancel = true;
                    Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }
        //-----------------------------------------------------------------------------

        private void ultraListViewRecentReminders_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            // Runs through every row, not just the new one, so the "Active" marker stays on the
            // activated row only.
            try
            {
                // Mark the activated item and clear the marker on all other items.
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in ultraListViewRecentReminders.Items)
                {
                    if (item != null && item.Key != null)
                    {
                        // The key is parsed again into type, id and reminder type. Rows whose key
                        // has fewer than three parts keep their current images.
                        string[] items = item.Key.Split('\n');
                        if (items.Length >= 3)
                        {
                            string type = items[0];
                            string reminderType = items[2];

                            if (item == e.Item)
                            {
                                // The Open button caption names the kind of item the active row
                                // refers to.
                                if (type == "EVENT")
                                    ultraButtonOpen.Text = SR.GetString("OPEN_EVENT");
                                else if (type == "TASK")
                                    ultraButtonOpen.Text = SR.GetString("OPEN_TASK");

                                // Sent reminders (email, text message, voice) get a Resend
                                // caption. Popup and desktop alert reminders get Redisplay.
                                if (reminderType == "EMAIL" || reminderType == "TEXT_MESSAGE" || reminderType == "VOICE")
                                    ultraButtonProcess.Text = SR.GetString("RESEND");
                                else
                                    ultraButtonProcess.Text = SR.GetString("REDISPLAY");

                                item.Appearance.Image = imageListReminderTypes.Images[reminderType];
                                // The "ACTIVE" image goes in the narrow leftmost column, which is
                                // positioned first and is 18 pixels wide.
                                item.SubItems["Active"].Appearance.Image = imageListReminderTypes.Images["ACTIVE"];
                                // The active row's own appearance becomes the list's active
                                // appearance, so activating a row keeps its appointment colors.
                                ultraListViewRecentReminders.ItemSettings.ActiveAppearance = e.Item.Appearance;
                            }
                            else
                            {
                                item.Appearance.Image = imageListReminderTypes.Images[reminderType];
                                item.SubItems["Active"].Appearance.Image = null;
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

        //-----------------------------------------------------------------------------
        private void ultraButtonProcess_Click(object sender, EventArgs e)
        {
            // Wrappers to catch any errors that may occur
            try
            {
                // Acts only on the active row. The key is split the same way as in
                // RefreshReminderList.
                if (ultraListViewRecentReminders.ActiveItem != null)
                {
                    string[] items = ultraListViewRecentReminders.ActiveItem.Key.Split('\n');

                    int reminderTimeIntervalIndex = 0;
                    // As in the refresh, only a fourth part sets the interval index; otherwise
                    // index 0 is used.
                    if (items.Length == 4)
                        reminderTimeIntervalIndex = Convert.ToInt32(items[3]);

                    if (items.Length >= 3)
                    {
                        string type = items[0];
                        string id = items[1];
                        string reminderType = items[2];

                        // Both the id and the reminder type must be non-empty before any lookup is
                        // done.
                        if (id.Length > 0 && reminderType.Length > 0)
                        {
                            if (type == "EVENT")
                            {
                                Infragistics.Win.UltraWinSchedule.Appointment eventAppointment = Utilities.GetAppointmentFromId(id);
                                // The appointment must still exist and carry event data. Otherwise
                                // the user is told it was deleted and the list is rebuilt.
                                if (eventAppointment != null && eventAppointment.Tag is SerializableEventData)
                                {
                                    EventData ed = Utilities.GetEventData(eventAppointment);
                                    string username = Utilities.GetCurrentUsername(eventAppointment.Owner);

                                    // When completed items have their reminders suppressed, the
                                    // event is marked not completed so that the redisplayed
                                    // reminder is not suppressed again.
                                    if (ProgramSettings.DisableReminderWhenCompleted && ed.Completed)
                                    {
                                        // The data is deep-cloned with protobuf-net and changed on
                                        // the copy, then stored as a new Tag. The object held by
                                        // the old Tag is not edited in place.
                                        ed = ProtoBuf.Serializer.DeepClone(ed);
                                        ed.Completed = false;
                                        ed.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                        // A newer timestamp and a sequence number raised by one
                                        // mark this copy as the latest revision. For example,
                                        // sequence 5 becomes 6.
                                        ed.SequenceNumber = ed.SequenceNumber + 1;
                                        eventAppointment.Tag = new SerializableEventData(ed);
                                        // The main form redraws the appointment so that its
                                        // completed styling is removed.
                                        m_mainForm.UpdateAppointmentAppearance(eventAppointment);
                                    }

                                    switch (reminderType)
                                    {
                                        case "POPUP":
                                            if (ed.Reminder != null)
                                            {
                                                // Clearing the snooze time and the dismissed flag
                                                // returns this user's status for this interval to an
                                                // unhandled state before the reminder is shown
                                                // again.
                                                ReminderStatus status = Utilities.GetPopupReminderStatus(ed.Reminder, reminderTimeIntervalIndex, username);
                                                if (status != null)
                                                {
                                                    if (status.SnoozeInfo != null)
                                                        status.SnoozeInfo.TimeSnoozedTicks = 0;
                                                    status.Dismissed = false;
                                                }
                                            }
                                            // The reminder is shown through the main form with its
                                            // final argument set to true, for the same interval
                                            // index as the row.
                                            m_mainForm.ShowPopupReminder(eventAppointment, reminderTimeIntervalIndex, true);
                                            break;
                                        case "DESKTOP_ALERT":
                                            // Unlike the popup case, this also requires a desktop
                                            // alert setting to be present before the status is
                                            // reset.
                                            if (ed.Reminder != null && ed.Reminder.DesktopAlert != null)
                                            {
                                                ReminderStatus status = Utilities.GetDesktopAlertStatus(ed.Reminder, reminderTimeIntervalIndex, username);
                                                if (status != null)
                                                {
                                                    if (status.SnoozeInfo != null)
                                                        status.SnoozeInfo.TimeSnoozedTicks = 0;
                                                    status.Dismissed = false;
                                                }
                                            }
                                            // Displays the desktop alert again through the main
                                            // form for this interval.
                                            m_mainForm.ShowDesktopAlert(eventAppointment, reminderTimeIntervalIndex, true);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    FormMessageBox.Show(this, SR.GetString("ITEM_ASSOCIATED_WITH_REMINDER_HAS_BEEN_DELETED"), SR.GetString("UNABLE_TO_SHOW_REMINDER"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The list is rebuilt so that the row for the deleted item
                                    // disappears.
                                    RefreshReminderList();
                                }
                            }
                            else if (type == "TASK")
                            {
                                Infragistics.Win.UltraWinSchedule.Appointment taskAppointment = Utilities.GetAppointmentFromId(id);
                                // The task path mirrors the event path but requires task data in
                                // the Tag.
                                if (taskAppointment != null && taskAppointment.Tag is SerializableTaskData)
                                {
                                    string username = Utilities.GetCurrentUsername(taskAppointment.Owner);
                                    TaskData td = Utilities.GetTaskData(taskAppointment);

                                    // The same un-complete step as for events: a deep clone, a new
                                    // timestamp, the sequence number raised by one and a replaced
                                    // Tag.
                                    if (ProgramSettings.DisableReminderWhenCompleted && td.Completed)
                                    {
                                        td = ProtoBuf.Serializer.DeepClone(td);
                                        td.Completed = false;
                                        td.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                        td.SequenceNumber = td.SequenceNumber + 1;
                                        taskAppointment.Tag = new SerializableTaskData(td);
                                        m_mainForm.UpdateAppointmentAppearance(taskAppointment);
                                    }

                                    switch (reminderType)
                                    {
                                        case "POPUP":
                                            if (td.Reminder != null)
                                            {
                                                // The snooze and dismissed state is reset on the
                                                // task reminder's status for this user and interval.
                                                ReminderStatus status = Utilities.GetPopupReminderStatus(td.Reminder, reminderTimeIntervalIndex, username);
                                                if (status != null)
                                                {
                                                    if (status.SnoozeInfo != null)
                                                        status.SnoozeInfo.TimeSnoozedTicks = 0;
                                                    status.Dismissed = false;
                                                }
                                            }
                                            // Shows the task's popup reminder again through the
                                            // main form.
                                            m_mainForm.ShowPopupReminder(taskAppointment, reminderTimeIntervalIndex, true);
                                            break;
                                        case "DESKTOP_ALERT":
                                            if (td.Reminder != null)
                                            {
                                                ReminderStatus status = Utilities.GetDesktopAlertStatus(td.Reminder, reminderTimeIntervalIndex, username);
                                                if (status != null)
                                                {
                                                    if (status.SnoozeInfo != null)
                                                        status.SnoozeInfo.TimeSnoozedTicks = 0;
                                                    status.Dismissed = false;
                                                }
                                            }
                                            // Shows the task's desktop alert again through the
                                            // main form.
                                            m_mainForm.ShowDesktopAlert(taskAppointment, reminderTimeIntervalIndex, true);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    FormMessageBox.Show(this, SR.GetString("ITEM_ASSOCIATED_WITH_REMINDER_HAS_BEEN_DELETED"), SR.GetString("UNABLE_TO_SHOW_REMINDER"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The row is stale, so the list is rebuilt after the message.
                                    RefreshReminderList();
                                }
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

        //-----------------------------------------------------------------------------
        private void ultraButtonOpen_Click(object sender, EventArgs e)
        {
            // Wrappers to catch any errors that may occur
            try
            {
                // Same key parsing and checks as the Process handler, but no interval index is
                // needed to open an item.
                if (ultraListViewRecentReminders.ActiveItem != null)
                {
                    string[] items = ultraListViewRecentReminders.ActiveItem.Key.Split('\n');
                    if (items.Length >= 3)
                    {
                        string type = items[0];
                        string id = items[1];
                        string reminderType = items[2];

                        if (id.Length > 0 && reminderType.Length > 0)
                        {
                            if (type == "EVENT")
                            {
                                Infragistics.Win.UltraWinSchedule.Appointment eventAppointment = Utilities.GetAppointmentFromId(id);
                                // Events are opened through the main form, which receives the
                                // appointment together with the flag and action string shown.
                                if (eventAppointment != null && eventAppointment.Tag is SerializableEventData)
                                {
                                    // Open the event
                                    m_mainForm.OpenEvent(eventAppointment, true, "ACTION");
                                }
                                else
                                {
                                    FormMessageBox.Show(this, SR.GetString("ITEM_ASSOCIATED_WITH_REMINDER_HAS_BEEN_DELETED"), SR.GetString("UNABLE_TO_SHOW_REMINDER"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The list is rebuilt so that the row for the deleted item is
                                    // removed.
                                    RefreshReminderList();
                                }
                            }
                            else if (type == "TASK")
                            {
                                Infragistics.Win.UltraWinSchedule.Appointment taskAppointment = Utilities.GetAppointmentFromId(id);
                                // A task that is missing, or whose Tag is not task data, is
                                // reported as deleted.
                                if (taskAppointment == null || !(taskAppointment.Tag is SerializableTaskData))
                                {
                                    FormMessageBox.Show(this, SR.GetString("ITEM_ASSOCIATED_WITH_REMINDER_HAS_BEEN_DELETED"), SR.GetString("UNABLE_TO_SHOW_REMINDER"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    RefreshReminderList();
                                }
                                else
                                {
                                    // Open the task
                                    using (FormTask editor = new FormTask(m_mainForm, taskAppointment, true))
                                        editor.ShowDialog(this);
                                }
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

        //-----------------------------------------------------------------------------
        private void ultraListViewRecentReminders_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Both buttons act on the active row, so they are enabled exactly when one exists.
                ultraButtonOpen.Enabled = (ultraListViewRecentReminders.ActiveItem != null);
                ultraButtonProcess.Enabled = (ultraListViewRecentReminders.ActiveItem != null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //-----------------------------------------------------------------------------
        private void ultraButtonClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This goes through FormClosing, so a modeless window is only hidden.
                Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //-----------------------------------------------------------------------------
        private void ultraCheckEditorOnTop_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // TopMost follows the checkbox at once.
                TopMost = ultraCheckEditorOnTop.Checked;
                // The setting is written only when it actually changes, so the constructor's
                // initial assignment does not write it back.
                if (ProgramSettings.RecentRemindersTopMost != ultraCheckEditorOnTop.Checked)
                    ProgramSettings.RecentRemindersTopMost = TopMost;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //-----------------------------------------------------------------------------
        private void ultraButtonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help topic for this window, with this form as owner.
            Utilities.ShowHelp(this, "recentreminderswindow.html");
        }

        //-----------------------------------------------------------------------------
        private void FormRecentReminders_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while a child control has focus.
            if (e.KeyCode == Keys.F1)
            {
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes through the normal path, which hides a modeless window.
                Close();
            }
        }
        /// <summary>
        /// A double-click does the same as the Open button, including the deleted-item message.
        /// </summary>
        private void ultraListViewRecentReminders_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
        {
            try
            {
                ultraButtonOpen_Click(sender, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        //-----------------------------------------------------------------------------
        private delegate void CalendarInfoChangedDelegate(object sender, Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventArgs e);
        /// <summary>
        /// May be raised off the UI thread, and is raised for every calendar change, so it filters
        /// out unrelated changes before scheduling a refresh.
        /// </summary>
        private void calendarInfo_CalendarInfoChanged(object sender, Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventArgs e)
        {
            try
            {
                // The check uses the main form's thread affinity, while the handler is re-posted
                // to this form. Both forms are expected to share the UI thread.
                if (Utilities.MainForm.InvokeRequired)
                {
                    // BeginInvoke queues the call without waiting, and the re-posted call runs the
                    // same filters on the UI thread.
                    BeginInvoke(new CalendarInfoChangedDelegate(calendarInfo_CalendarInfoChanged), sender, e);
                    return;
                }
                // No refresh is scheduled while local processing is turned off on the main form.
                if (FormMain.AllowLocalProcessing)
                {
                    // Determine if any currently listed reminders are affected.
                    if (!m_refreshNeeded && m_calendarInfo.EventManager.AllEventsEnabled && !m_mainForm.IsDisposing && Visible && e.PropChangeInfo.PropId.ToString() != "SelectedAppointments" && e.PropChangeInfo.PropId.ToString() != "SelectedDay" && e.PropChangeInfo.PropId.ToString() != "SelectedDays" && e.PropChangeInfo.PropId.ToString() != "ActiveDay")
                    {
                        // The appointment behind the change is found from the change information.
                        // A change with no appointment source gives null and matches no row.
                        Infragistics.Win.UltraWinSchedule.Appointment changedAppointment = e.PropChangeInfo.FindSource(typeof(Infragistics.Win.UltraWinSchedule.Appointment)) as Infragistics.Win.UltraWinSchedule.Appointment;
                        foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in ultraListViewRecentReminders.Items)
                        {
                            // Rows are compared by reference with the appointment in their Tag, so
                            // only changes to appointments that are listed schedule a refresh.
                            if (item.Tag == changedAppointment)
                            {
                                m_refreshNeeded = true;
                                break;
                            }
                        }
                    }
                    // Checked even when the scan above was skipped, so a pending refresh keeps
                    // being pushed back by later changes.
                    if (m_refreshNeeded)
                    {
                        // Restart the timer so that we wait before refreshing.  We don't want to rapidly refresh (e.g. serial event dragging)
                        timerRefresh.Stop();
                        // Stopping and starting again restarts the full 200 ms interval. For
                        // example, ten changes 50 ms apart lead to one refresh about 200 ms after
                        // the last change.
                        timerRefresh.Enabled = true;
                        timerRefresh.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        //-----------------------------------------------------------------------------
        // Refresh if needed
        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is cleared before refreshing so that changes during or after the
                // rebuild schedule a new one.
                m_refreshNeeded = false;
                timerRefresh.Stop();
                timerRefresh.Enabled = false;
                // Errors rethrown by RefreshReminderList are caught below, so the timer stays
                // stopped and the form keeps running.
                RefreshReminderList();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        //-----------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Every handler wired in InitializeComponent and the constructor is detached. Any
                // failure is ignored so that base disposal still happens.
                ultraCheckEditorOnTop.CheckedChanged -= ultraCheckEditorOnTop_CheckedChanged;
                ultraButtonProcess.Click -= ultraButtonProcess_Click;
                ultraButtonOpen.Click -= ultraButtonOpen_Click;
                ultraListViewRecentReminders.ItemSelectionChanged -= ultraListViewRecentReminders_ItemSelectionChanged;
                ultraListViewRecentReminders.ItemDoubleClick -= ultraListViewRecentReminders_ItemDoubleClick;
                ultraListViewRecentReminders.ItemActivated -= ultraListViewRecentReminders_ItemActivated;
                ultraButtonClose.Click -= ultraButtonClose_Click;
                ultraButtonHelp.Click -= ultraButtonHelp_Click;
                FormClosing -= FormRecentReminders_FormClosing;
                KeyDown -= FormRecentReminders_KeyDown;
                // Detaching from the calendar matters most, because the calendar is shared with
                // the rest of the application and would otherwise keep this form reachable and
                // keep calling it.
                m_calendarInfo.CalendarInfoChanged -= calendarInfo_CalendarInfoChanged;
            }
            catch { }
            // The components container owns the image list and the timer, so they are disposed
            // only during an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //-----------------------------------------------------------------------------
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumnReminder = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Reminder");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumnStartDue = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Start/Due");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumnActive = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Active");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecentReminders));
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorOnTop = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButtonProcess = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOpen = new Infragistics.Win.Misc.UltraButton();
            this.ultraListViewRecentReminders = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.imageListReminderTypes = new System.Windows.Forms.ImageList(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorOnTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewRecentReminders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // ultraGroupBoxMain
            //
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
            this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorOnTop);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonProcess);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOpen);
            this.ultraGroupBoxMain.Controls.Add(this.ultraListViewRecentReminders);
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBox1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(673, 282);
            this.ultraGroupBoxMain.TabIndex = 0;
            //
            // ultraCheckEditorOnTop
            //
            this.ultraCheckEditorOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraCheckEditorOnTop.AutoSize = true;
            this.ultraCheckEditorOnTop.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorOnTop.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorOnTop.Location = new System.Drawing.Point(12, 213);
            this.ultraCheckEditorOnTop.Name = "ultraCheckEditorOnTop";
            this.ultraCheckEditorOnTop.Size = new System.Drawing.Size(99, 17);
            this.ultraCheckEditorOnTop.TabIndex = 1;
            this.ultraCheckEditorOnTop.Text = "&Always on top";
            this.ultraCheckEditorOnTop.UseMnemonics = true;
            this.ultraCheckEditorOnTop.CheckedChanged += new System.EventHandler(this.ultraCheckEditorOnTop_CheckedChanged);
            //
            // ultraButtonProcess
            //
            this.ultraButtonProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonProcess.Location = new System.Drawing.Point(435, 211);
            this.ultraButtonProcess.Name = "ultraButtonProcess";
            this.ultraButtonProcess.Size = new System.Drawing.Size(110, 26);
            this.ultraButtonProcess.TabIndex = 3;
            this.ultraButtonProcess.Text = "&Redisplay";
            this.ultraButtonProcess.Click += new System.EventHandler(this.ultraButtonProcess_Click);
            //
            // ultraButtonOpen
            //
            this.ultraButtonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOpen.Location = new System.Drawing.Point(551, 211);
            this.ultraButtonOpen.Name = "ultraButtonOpen";
            this.ultraButtonOpen.Size = new System.Drawing.Size(110, 26);
            this.ultraButtonOpen.TabIndex = 4;
            this.ultraButtonOpen.Text = "&Open Event";
            this.ultraButtonOpen.Click += new System.EventHandler(this.ultraButtonOpen_Click);
            //
            // ultraListViewRecentReminders
            //
            this.ultraListViewRecentReminders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraListViewRecentReminders.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraListViewRecentReminders.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewRecentReminders.ItemSettings.HideSelection = false;
            this.ultraListViewRecentReminders.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewRecentReminders.Location = new System.Drawing.Point(4, 3);
            this.ultraListViewRecentReminders.MainColumn.Key = "Event/Task";
            this.ultraListViewRecentReminders.MainColumn.Text = "Event/Task";
            this.ultraListViewRecentReminders.MainColumn.VisiblePositionInDetailsView = 1;
            this.ultraListViewRecentReminders.Name = "ultraListViewRecentReminders";
            this.ultraListViewRecentReminders.Size = new System.Drawing.Size(665, 202);
            ultraListViewSubItemColumnReminder.Key = "Reminder";
            ultraListViewSubItemColumnReminder.Text = "Reminder Status";
            ultraListViewSubItemColumnReminder.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumnStartDue.Key = "Start/Due";
            ultraListViewSubItemColumnStartDue.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumnActive.Key = "Active";
            ultraListViewSubItemColumnActive.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumnActive.Text = " ";
            ultraListViewSubItemColumnActive.VisiblePositionInDetailsView = 0;
            ultraListViewSubItemColumnActive.Width = 18;
            this.ultraListViewRecentReminders.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumnReminder,
            ultraListViewSubItemColumnStartDue,
            ultraListViewSubItemColumnActive});
            this.ultraListViewRecentReminders.TabIndex = 0;
            this.ultraListViewRecentReminders.Text = "Event/Task";
            this.ultraListViewRecentReminders.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewRecentReminders.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.ultraListViewRecentReminders.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewRecentReminders.ViewSettingsDetails.ImageSize = new System.Drawing.Size(15, 15);
            this.ultraListViewRecentReminders.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ultraListViewRecentReminders_ItemActivated);
            this.ultraListViewRecentReminders.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ultraListViewRecentReminders_ItemDoubleClick);
            this.ultraListViewRecentReminders.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewRecentReminders_ItemSelectionChanged);
            //
            // ultraGroupBox1
            //
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
            this.ultraGroupBox1.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(1, 240);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(671, 41);
            this.ultraGroupBox1.TabIndex = 5;
            //
            // ultraButtonClose
            //
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.Location = new System.Drawing.Point(575, 4);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 1;
            this.ultraButtonClose.Text = "Close";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            //
            // ultraButtonHelp
            //
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(11, 4);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            //
            // imageListReminderTypes
            //
            this.imageListReminderTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListReminderTypes.ImageStream")));
            this.imageListReminderTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListReminderTypes.Images.SetKeyName(0, "ACTIVE");
            this.imageListReminderTypes.Images.SetKeyName(1, "EMAIL");
            this.imageListReminderTypes.Images.SetKeyName(2, "TEXT_MESSAGE");
            this.imageListReminderTypes.Images.SetKeyName(3, "VOICE");
            this.imageListReminderTypes.Images.SetKeyName(4, "DESKTOP_ALERT");
            this.imageListReminderTypes.Images.SetKeyName(5, "POPUP");
            //
            // timerRefresh
            //
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 200;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            //
            // FormRecentReminders
            //
            this.AcceptButton = this.ultraButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(673, 282);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(380, 240);
            this.Name = "FormRecentReminders";
            this.Text = "Recent Reminders";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRecentReminders_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRecentReminders_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorOnTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewRecentReminders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
