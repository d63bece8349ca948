using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A reminder that falls due while another one shows: it comes in a window of its own, or with
    /// "Combine reminders in one window" ticked, in the window that shows.
    /// </summary>
    public partial class RemindersTests
    {
        [Fact]
        public void PopupReminder_ASecondReminderComesInItsOwnWindowOrCombinedInTheOneShowing()
        {
            using (Setup setup = new Setup())
            {
                Func<string, Appointment> addDueEvent = subject =>
                {
                    Appointment due = setup.Main.CreateNewEvent(setup.Calendar);
                    due.Subject = subject;
                    due.StartDateTime = DateTime.Now.AddMinutes(5);
                    due.EndDateTime = DateTime.Now.AddMinutes(50);
                    EventData data = Utilities.GetEventData(due);
                    data.Reminder = new ReminderSettings { Popup = new PopupReminderSettings { ShowReminderWhen = "15 minutes" } };
                    due.Tag = new SerializableEventData(data);
                    due.Reminder.Enabled = true;
                    setup.Main.CalendarInfo.Appointments.Add(due);
                    return due;
                };
                Func<FormReminders[]> shown = () => Application.OpenForms.OfType<FormReminders>().Where(window => window.Visible).ToArray();
                ProgramSettings.ReminderWindowCombine = false;
                CheckReminders();
                FormReminders first = setup.Main.RemindersWindow;
                Appointment plumber = addDueEvent("Plumber");
                Appointment painter = null;
                try
                {
                    // The check runs every minute; the reminders showing stay as they are.
                    CheckReminders();
                    CheckReminders();
                    Assert.Equal(2, shown().Length);
                    Assert.Equal(new[] { setup.Event }, first.Reminders);
                    Assert.Equal(new[] { plumber }, setup.Main.RemindersWindow.Reminders);

                    ProgramSettings.ReminderWindowCombine = true;
                    painter = addDueEvent("Painter");
                    CheckReminders();
                    Assert.Equal(2, shown().Length);
                    Assert.Equal(new[] { plumber, painter }, setup.Main.RemindersWindow.Reminders);

                    // An event rescheduled in its editor leaves the window that shows it.
                    setup.Main.CloseRemindersAfterRescheduling(setup.Event);
                    Assert.True(first.IsDisposed);
                    Assert.Equal(2, setup.Main.RemindersWindow.Reminders.Count);
                }
                finally
                {
                    setup.Main.CalendarInfo.Appointments.Remove(plumber);
                    if (painter != null)
                        setup.Main.CalendarInfo.Appointments.Remove(painter);
                }
            }
        }
    }
}
