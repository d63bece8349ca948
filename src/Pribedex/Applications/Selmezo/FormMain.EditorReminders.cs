using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's reminders as the event editor needs them: a saved or rescheduled event
    /// makes the reminder check start again, and its shown reminders close.
    /// </summary>
    public partial class FormMain
    {
        partial void ResetReminders(Appointment appointment, bool closeShown)
        {
            if (closeShown)
            {
                foreach (FormReminders window in m_reminderWindows.ToArray())
                {
                    if (!window.IsDisposed)
                        window.RemoveReminder(appointment);
                }
                if (m_desktopAlert != null)
                {
                    foreach (Infragistics.Win.Misc.UltraDesktopAlertWindowInfo open in m_desktopAlert.WindowInfoManager.WindowInfoList.ToArray())
                    {
                        if (open.Data is System.Collections.Generic.KeyValuePair<Appointment, int> && ((System.Collections.Generic.KeyValuePair<Appointment, int>)open.Data).Key == appointment)
                            open.Close();
                    }
                }
            }
            ReminderChecker.ResetNextReminderTime();
        }
    }
}
