using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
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
                Func<FormReminders[]> shown = () => Application.OpenForms.OfType<FormReminders>().Where(window => window.Visible).ToArray();
                ProgramSettings.ReminderWindowCombine = false;
                CheckReminders();
                FormReminders first = setup.Main.RemindersWindow;
                Appointment plumber = setup.AddDueEvent("Plumber", 5);
                // The check runs every minute; the reminders showing stay as they are.
                CheckReminders();
                CheckReminders();
                Assert.Equal(2, shown().Length);
                Assert.Equal(new[] { setup.Event }, first.Reminders);
                Assert.Equal(new[] { plumber }, setup.Main.RemindersWindow.Reminders);

                ProgramSettings.ReminderWindowCombine = true;
                Appointment painter = setup.AddDueEvent("Painter", 5);
                CheckReminders();
                Assert.Equal(2, shown().Length);
                Assert.Equal(new[] { plumber, painter }, setup.Main.RemindersWindow.Reminders);

                // An event rescheduled in its editor leaves the window that shows it.
                setup.Main.CloseRemindersAfterRescheduling(setup.Event);
                Assert.True(first.IsDisposed);
                Assert.Equal(2, setup.Main.RemindersWindow.Reminders.Count);
            }
        }
    }
}
