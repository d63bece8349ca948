using System;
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
        private UltraDesktopAlert m_popupReminder = null;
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
        /// Shows the desktop alert of an event or task (it closes itself after a while).
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the reminder of the item.</param>
        /// <param name="isRecentReminder">Whether it is shown again from the recent reminders.</param>
        public void ShowDesktopAlert(Appointment appointment, int reminderIndex, bool isRecentReminder)
        {
            if (m_desktopAlert == null)
            {
                m_desktopAlert = new UltraDesktopAlert(this.components);
                m_desktopAlert.AutoClose = DefaultableBoolean.True;
            }
            m_desktopAlert.Show(CreateReminderInfo(appointment, reminderIndex));
        }

        /// <summary>
        /// Shows the popup reminder of an event or task: it stays until the user closes it.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the reminder of the item.</param>
        /// <param name="isRecentReminder">Whether it is shown again from the recent reminders.</param>
        public void ShowPopupReminder(Appointment appointment, int reminderIndex, bool isRecentReminder)
        {
            if (m_popupReminder == null)
            {
                m_popupReminder = new UltraDesktopAlert(this.components);
                m_popupReminder.AutoClose = DefaultableBoolean.False;
            }
            m_popupReminder.Show(CreateReminderInfo(appointment, reminderIndex));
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
