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
                if (m_popupReminder != null && m_popupReminder.IsOpen)
                    m_popupReminder.CloseAll();
                if (m_desktopAlert != null && m_desktopAlert.IsOpen)
                    m_desktopAlert.CloseAll();
            }
            ReminderChecker.ResetNextReminderTime();
        }
    }
}
