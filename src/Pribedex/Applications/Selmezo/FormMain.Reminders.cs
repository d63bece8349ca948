using System;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's reminders: the desktop alerts and popup reminders that the reminder
    /// checks show, and the reminder data they write back.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private UltraDesktopAlert m_desktopAlert = null;
        private readonly List<FormReminders> m_reminderWindows = new List<FormReminders>();
        private const int MAX_RECENT_REMINDERS = 50;
        private System.Threading.Thread m_reminderThread = null;

        #endregion

        #region Joining pieces

        partial void StartBackgroundWork()
        {
            if (m_reminderThread == null)
            {
                m_reminderThread = new System.Threading.Thread(ReminderChecker.Run);
                m_reminderThread.IsBackground = true;
                m_reminderThread.Name = "ReminderChecker";
                m_reminderThread.Start();
            }
        }

        partial void OnAppointmentMoved(Appointment appointment)
        {
            ReminderChecker.ResetNextReminderTime();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the desktop alert of an event or task (once while it is open). After the delay of
        /// the alert's settings it closes by itself and is snoozed for the settings' length; its close
        /// button dismisses it.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the reminder of the item.</param>
        /// <param name="isRecentReminder">Whether it is shown again from the recent reminders.</param>
        public void ShowDesktopAlert(Appointment appointment, int reminderIndex, bool isRecentReminder)
        {
            reminderIndex = Math.Max(0, reminderIndex);
            if (m_desktopAlert == null)
            {
                m_desktopAlert = new UltraDesktopAlert(this.components);
                m_desktopAlert.DesktopAlertClosing += desktopAlert_DesktopAlertClosing;
            }
            foreach (UltraDesktopAlertWindowInfo open in m_desktopAlert.WindowInfoManager.WindowInfoList)
            {
                if (open.Data is KeyValuePair<Appointment, int> && ((KeyValuePair<Appointment, int>)open.Data).Key == appointment)
                    return;
            }
            ReminderSettings reminder = GetReminderSettings(appointment);
            DesktopAlertSettings settings = reminder == null ? null : reminderIndex == 1 ? reminder.DesktopAlert2 : reminder.DesktopAlert;
            TimeSpan delay = TimeSpan.Zero;
            bool autoSnooze = settings != null && Utilities.StringToTimespan(DateTime.Now, settings.AutoSnoozeDelay, ref delay) && delay > TimeSpan.Zero;
            m_desktopAlert.AutoClose = autoSnooze ? DefaultableBoolean.True : DefaultableBoolean.False;
            m_desktopAlert.AutoCloseDelay = autoSnooze ? (int)Math.Min(int.MaxValue, delay.TotalMilliseconds) : m_desktopAlert.AutoCloseDelay;
            UltraDesktopAlertShowWindowInfo info = CreateReminderInfo(appointment, reminderIndex);
            info.Data = new KeyValuePair<Appointment, int>(appointment, reminderIndex);
            m_desktopAlert.Show(info);
            if (settings != null && settings.PlayVoiceReminder)
                SpeakVoiceReminder(appointment, settings.VoiceReminderRepeatCount, settings.VoiceReminderTemplate, Utilities.GetItemId(appointment));
            if (!isRecentReminder)
                AddRecentReminder(appointment, "DESKTOP_ALERT", reminderIndex);
        }

        /// <summary>
        /// Shows the popup reminder of an event or task (once while it is shown), where the user
        /// snoozes or dismisses it: in a window of its own, or with the option to combine reminders
        /// set, in the reminders window last opened. The window comes to the front.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the reminder of the item.</param>
        /// <param name="isRecentReminder">Whether it is shown again from the recent reminders.</param>
        public void ShowPopupReminder(Appointment appointment, int reminderIndex, bool isRecentReminder)
        {
            FormReminders window = RemindersWindow;
            if (m_reminderWindows.Exists(open => open.Reminders.Contains(appointment)))
                return;
            if (window == null || !ProgramSettings.ReminderWindowCombine)
            {
                window = new FormReminders();
                window.CalendarInfo = m_calendarInfo;
                m_reminderWindows.Add(window);
            }
            window.AddReminder(appointment, reminderIndex);
            window.Show();
            window.BringToFront();
            if (!isRecentReminder)
                AddRecentReminder(appointment, "POPUP", Math.Max(0, reminderIndex));
        }

        /// <summary>
        /// Gets the reminders window last opened while it is open (null when none is).
        /// </summary>
        public FormReminders RemindersWindow
        {
            get
            {
                m_reminderWindows.RemoveAll(open => open.IsDisposed);
                return m_reminderWindows.Count == 0 ? null : m_reminderWindows[m_reminderWindows.Count - 1];
            }
        }

        /// <summary>
        /// Snoozes a popup reminder or desktop alert of an event or task for the user: it shows
        /// again once the length has passed.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="desktopAlert">True for the desktop alert, false for the popup reminder.</param>
        /// <param name="reminderIndex">The number of the reminder of the item.</param>
        /// <param name="length">How long it is snoozed.</param>
        /// <param name="lengthText">The length as the user chose it ("5 minutes").</param>
        public void SnoozeReminder(Appointment appointment, bool desktopAlert, int reminderIndex, TimeSpan length, string lengthText)
        {
            SnoozeInfoData snooze = new SnoozeInfoData();
            snooze.TimeSnoozedTicks = DateTime.Now.Ticks;
            double minutes = Math.Max(1, Math.Round(length.TotalMinutes));
            if (minutes % (7 * 24 * 60) == 0)
            {
                snooze.SnoozeInterval = (int)(minutes / (7 * 24 * 60));
                snooze.SnoozeUnits = SnoozeInfoData.SnoozeIntervalUnits.Weeks;
            }
            else if (minutes % (24 * 60) == 0)
            {
                snooze.SnoozeInterval = (int)(minutes / (24 * 60));
                snooze.SnoozeUnits = SnoozeInfoData.SnoozeIntervalUnits.Days;
            }
            else if (minutes % 60 == 0)
            {
                snooze.SnoozeInterval = (int)(minutes / 60);
                snooze.SnoozeUnits = SnoozeInfoData.SnoozeIntervalUnits.Hours;
            }
            else
            {
                snooze.SnoozeInterval = (int)minutes;
                snooze.SnoozeUnits = SnoozeInfoData.SnoozeIntervalUnits.Minutes;
            }
            ChangeReminderStatus(appointment, desktopAlert, reminderIndex, delegate(ReminderStatus status)
            {
                status.Dismissed = false;
                status.SnoozeInfo = snooze;
                status.SnoozeLength = lengthText ?? "";
            });
        }

        /// <summary>
        /// Dismisses a popup reminder or desktop alert of an event or task for the user: it does
        /// not show again (unless redisplayed from the recent reminders). With the option set, the
        /// event or task is marked completed.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="desktopAlert">True for the desktop alert, false for the popup reminder.</param>
        /// <param name="reminderIndex">The number of the reminder of the item.</param>
        public void DismissReminder(Appointment appointment, bool desktopAlert, int reminderIndex)
        {
            ChangeReminderStatus(appointment, desktopAlert, reminderIndex, delegate(ReminderStatus status)
            {
                status.Dismissed = true;
            });
            if (ProgramSettings.AutoCompleteWhenDismissed && (appointment.Tag is SerializableEventData || appointment.Tag is SerializableTaskData))
            {
                CompleteItems(new List<Appointment> { appointment }, true, false);
            }
        }

        /// <summary>
        /// Changes the user's state of a reminder of an event or task on a copy of its data and
        /// writes the copy back, then lets the reminder check start again.
        /// </summary>
        private void ChangeReminderStatus(Appointment appointment, bool desktopAlert, int reminderIndex, Action<ReminderStatus> change)
        {
            reminderIndex = Math.Max(0, reminderIndex);
            // The same user name as the reminder checks use.
            string userName = Environment.UserName.ToLower();
            if (appointment.Owner != null && Database.Instance.IsSharedCalendar(appointment.Owner) && ProgramSettings.DatabaseUsername.Length > 0)
            {
                userName = ProgramSettings.DatabaseUsername.ToLower();
            }
            TaskData taskData = null;
            EventData eventData = null;
            ReminderSettings reminder = null;
            if (appointment.Tag is SerializableTaskData)
            {
                taskData = ProtoBuf.Serializer.DeepClone(Utilities.GetTaskData(appointment));
                reminder = taskData.Reminder;
            }
            else if (appointment.Tag is SerializableEventData)
            {
                eventData = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(appointment));
                reminder = eventData.Reminder;
            }
            if (reminder == null)
            {
                return;
            }
            List<ReminderStatus> statusList;
            if (desktopAlert)
            {
                DesktopAlertSettings alert = reminderIndex == 1 ? reminder.DesktopAlert2 : reminder.DesktopAlert;
                if (alert == null)
                    return;
                if (alert.Status == null)
                    alert.Status = new List<ReminderStatus>();
                statusList = alert.Status;
            }
            else
            {
                PopupReminderSettings popup = reminderIndex == 1 ? reminder.Popup2 : reminder.Popup;
                if (popup == null)
                    return;
                if (popup.Status == null)
                    popup.Status = new List<ReminderStatus>();
                statusList = popup.Status;
            }
            ReminderStatus status = statusList.Find(s => Utilities.IsCurrentUser(s.UserName, userName));
            if (status == null)
            {
                status = new ReminderStatus();
                status.UserName = userName;
                statusList.Add(status);
            }
            change(status);
            bool enabled = appointment.Reminder == null || appointment.Reminder.Enabled;
            if (taskData != null)
                UpdateTaskReminderData(appointment, taskData, true, enabled);
            else
                UpdateEventReminderData(appointment, eventData, true, enabled);
            ReminderChecker.ResetNextReminderTime();
        }

        /// <summary>
        /// A desktop alert that closes by itself is snoozed for the length of its settings; one
        /// closed with its close button is dismissed.
        /// </summary>
        private void desktopAlert_DesktopAlertClosing(object sender, DesktopAlertClosingEventArgs e)
        {
            try
            {
                if (e.Cancel || !(e.WindowInfo.Data is KeyValuePair<Appointment, int>))
                    return;
                KeyValuePair<Appointment, int> shown = (KeyValuePair<Appointment, int>)e.WindowInfo.Data;
                if (e.CloseReason == DesktopAlertCloseReason.CloseButtonClicked)
                {
                    DismissReminder(shown.Key, true, shown.Value);
                }
                else if (e.CloseReason == DesktopAlertCloseReason.AutoCloseTimerElapsed)
                {
                    ReminderSettings reminder = GetReminderSettings(shown.Key);
                    DesktopAlertSettings settings = reminder == null ? null : shown.Value == 1 ? reminder.DesktopAlert2 : reminder.DesktopAlert;
                    TimeSpan length = TimeSpan.Zero;
                    if (settings != null && Utilities.StringToTimespan(DateTime.Now, settings.AutoSnoozeLength, ref length) && length > TimeSpan.Zero)
                    {
                        SnoozeReminder(shown.Key, true, shown.Value, length, settings.AutoSnoozeLength);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Gets the reminder settings of an event or task (null when it has none).
        /// </summary>
        internal static ReminderSettings GetReminderSettings(Appointment appointment)
        {
            if (appointment.Tag is SerializableTaskData)
                return Utilities.GetTaskData(appointment).Reminder;
            if (appointment.Tag is SerializableEventData)
                return Utilities.GetEventData(appointment).Reminder;
            return null;
        }

        /// <summary>
        /// Puts a shown reminder at the top of the recent reminders (the Recent Reminders window's
        /// list: "EVENT" or "TASK", the item's id, the reminder type and number), without repeats.
        /// </summary>
        private static void AddRecentReminder(Appointment appointment, string reminderType, int reminderIndex)
        {
            string type = appointment.Tag is SerializableTaskData ? "TASK" : "EVENT";
            string id = Utilities.GetItemId(appointment);
            if (string.IsNullOrEmpty(id))
                return;
            // An occurrence still sharing its series' id gets data and an id of its own (as the
            // reminder checks repair a variance), so the entry leads to the occurrence.
            if (appointment.RecurringAppointmentRoot != null && appointment.Tag is SerializableEventData && id == Utilities.GetItemId(appointment.RecurringAppointmentRoot))
            {
                EventData own = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(appointment));
                own.UID = Guid.NewGuid().ToString();
                appointment.Tag = new SerializableEventData(own);
                id = own.UID;
            }
            string entry = type + "\n" + id + "\n" + reminderType + "\n" + reminderIndex;
            System.Collections.Specialized.StringCollection recent = ProgramSettings.RecentReminders;
            recent.Remove(entry);
            recent.Insert(0, entry);
            while (recent.Count > MAX_RECENT_REMINDERS)
                recent.RemoveAt(recent.Count - 1);
            ProgramSettings.RecentReminders = recent;
        }

        /// <summary>
        /// Builds the text of a reminder: the subject, start and end times, and the location.
        /// </summary>
        private UltraDesktopAlertShowWindowInfo CreateReminderInfo(Appointment appointment, int reminderIndex)
        {
            string text = GetText("START_TIME", "Start Time") + ": " + appointment.StartDateTime.ToString("g");
            if (!appointment.AllDayEvent)
            {
                text += "<br/>" + GetText("END_TIME", "End Time") + ": " + appointment.EndDateTime.ToString("g");
            }
            if (!string.IsNullOrEmpty(appointment.Location))
            {
                text += "<br/>" + GetText("LOCATION", "Location") + ": " + appointment.Location;
            }

            UltraDesktopAlertShowWindowInfo info = new UltraDesktopAlertShowWindowInfo(appointment.Subject, text);
            info.Data = appointment;
            return info;
        }

        /// <summary>
        /// Writes back the reminder state of a task after the reminder checks changed it.
        /// </summary>
        /// <param name="appointment">The task.</param>
        /// <param name="taskData">The task data with the reminder state (a copy of the task's data).</param>
        /// <param name="taskDataUpdated">Whether the data changed.</param>
        /// <param name="enableReminder">Whether the task still has a reminder to come.</param>
        public void UpdateTaskReminderData(Appointment appointment, TaskData taskData, bool taskDataUpdated, bool enableReminder)
        {
            if (taskDataUpdated)
            {
                appointment.Tag = new SerializableTaskData(taskData);
            }
            appointment.Reminder.Enabled = enableReminder;
        }

        /// <summary>
        /// Writes back the reminder state of an event after the reminder checks changed it.
        /// </summary>
        /// <param name="appointment">The event.</param>
        /// <param name="eventData">The event data with the reminder state (a copy of the event's data).</param>
        /// <param name="eventDataUpdated">Whether the data changed.</param>
        /// <param name="enableReminder">Whether the event still has a reminder to come.</param>
        public void UpdateEventReminderData(Appointment appointment, EventData eventData, bool eventDataUpdated, bool enableReminder)
        {
            if (eventDataUpdated)
            {
                appointment.Tag = new SerializableEventData(eventData);
            }
            appointment.Reminder.Enabled = enableReminder;
        }

        #endregion
    }
}
