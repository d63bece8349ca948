/*
 * Checks that the popup reminder window follows the Options > Reminders settings: which columns
 * are ticked, where the window docks and how opaque it is. The test saves the six settings and
 * sets them, then runs a reminder check under a Setup and reads the first row of the window's
 * list. It then repeats with every option cleared. The finally block restores all six values, so
 * later tests see the settings they started with.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The popup reminder window as Options > Reminders sets it: the ticked columns, the place and
    /// the opacity.
    /// </summary>
    public partial class RemindersTests
    {
        /// <summary>
        /// Returns the texts of the first row's sub-items in column order, with the subject first.
        /// Single fails unless the window holds exactly one ListView, and Items[0] needs at least
        /// one listed reminder.
        /// </summary>
        private static string[] ReminderTexts(FormReminders window)
        {
            return window.Controls.OfType<ListView>().Single().Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text).ToArray();
        }

        [Fact]
        public void PopupReminder_WindowShowsTheTickedColumnsAtTheChosenPlaceWithTheChosenOpacity()
        {
            bool calendar = ProgramSettings.PopupReminderWindowColumnVisibleCalendar, location = ProgramSettings.PopupReminderWindowColumnVisibleLocation;
            bool start = ProgramSettings.PopupReminderWindowColumnVisibleStartTime, dueIn = ProgramSettings.PopupReminderWindowColumnVisibleDueIn;
            string docking = ProgramSettings.ReminderWindowDocking;
            int opacity = ProgramSettings.PopupReminderWindowOpacity;
            try
            {
                // Calendar, Location and Due In ticked, Start Time not; Bottom Right; the slider at 62.
                ProgramSettings.PopupReminderWindowColumnVisibleCalendar = ProgramSettings.PopupReminderWindowColumnVisibleLocation = true;
                // Start Time is off, so the expected row skips it: subject, calendar name,
                // location, due-in.
                ProgramSettings.PopupReminderWindowColumnVisibleStartTime = false;
                ProgramSettings.PopupReminderWindowColumnVisibleDueIn = true;
                ProgramSettings.ReminderWindowDocking = "Bottom Right";
                ProgramSettings.PopupReminderWindowOpacity = 62;
                using (Setup setup = new Setup())
                {
                    setup.Event.Location = "Room 4";
                    CheckReminders();
                    FormReminders window = setup.Main.RemindersWindow;
                    Rectangle area = Screen.PrimaryScreen.WorkingArea;
                    // Bottom Right docking should place the window flush with the primary screen's
                    // working area, so its top-left corner is the area's right and bottom edges
                    // less the window's width and height.
                    Assert.Equal(new Point(area.Right - window.Width, area.Bottom - window.Height), window.Location);
                    // The slider value 62 is expected as an Opacity of 0.62, compared to two
                    // decimal places.
                    Assert.Equal(0.62, window.Opacity, 2);
                    // The event starts ten minutes after Setup builds it, so the Due In text reads
                    // "10 minutes".
                    Assert.Equal(new[] { "Budget review", setup.Calendar.Name, "Room 4", "10 minutes" }, ReminderTexts(window));
                }

                // The project's defaults: every column off, no docking, opacity 0.
                ProgramSettings.PopupReminderWindowColumnVisibleCalendar = ProgramSettings.PopupReminderWindowColumnVisibleLocation = false;
                ProgramSettings.PopupReminderWindowColumnVisibleDueIn = false;
                ProgramSettings.ReminderWindowDocking = "";
                ProgramSettings.PopupReminderWindowOpacity = 0;
                using (Setup setup = new Setup())
                {
                    CheckReminders();
                    // With every column unticked, only the subject column is left.
                    Assert.Equal(new[] { "Budget review" }, ReminderTexts(setup.Main.RemindersWindow));
                    // A stored opacity of 0 is expected to give a fully opaque window, not an
                    // invisible one.
                    Assert.Equal(1.0, setup.Main.RemindersWindow.Opacity);
                }
            }
            finally
            {
                // Each setting is restored even if an assertion above threw.
                ProgramSettings.PopupReminderWindowColumnVisibleCalendar = calendar;
                ProgramSettings.PopupReminderWindowColumnVisibleLocation = location;
                ProgramSettings.PopupReminderWindowColumnVisibleStartTime = start;
                ProgramSettings.PopupReminderWindowColumnVisibleDueIn = dueIn;
                ProgramSettings.ReminderWindowDocking = docking;
                ProgramSettings.PopupReminderWindowOpacity = opacity;
            }
        }
    }
}
