/*
 * Tests two main-window behaviours. With the tray setting on, closing the window shows a message
 * and hides it to the task tray, and a double-click on the tray icon brings it back. Ticking
 * "don't ask me again" in the deletion prompt turns the prompt setting off, so the next delete
 * goes through without a question. WithMain gives each test a new main window installed as the
 * program's main window, AnswerWith answers the dialogs the tests raise by means of a timer, and
 * each test restores the settings it changes in finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window hidden to the task tray when closed, and the deletion prompt with its
    /// "don't ask me again" box.
    /// </summary>
    public class TrayTests
    {
        [Fact]
        public void ClosingWithTheTraySettingOnHidesTheWindowToTheTrayAndADoubleClickShowsIt()
        {
            // Both settings are saved so the finally can restore them whatever the test does.
            bool minimize = ProgramSettings.MinimizeToTaskTrayWhenClosed;
            bool message = ProgramSettings.EnableHideMainWindowMessage;
            ProgramSettings.MinimizeToTaskTrayWhenClosed = true;
            ProgramSettings.EnableHideMainWindowMessage = true;
            int messages = 0;
            try
            {
                WithMain(main =>
                {
                    main.Show();
                    // The timer clicks OK on the hide message and counts each one shown; closing
                    // must show it exactly once.
                    using (Timer timer = AnswerWith<FormHideMainWindow>("ultraButtonOK", null, () => messages++))
                    {
                        main.Close();
                    }

                    Assert.Equal(1, messages);
                    // Closing hid the window instead of disposing it, and the tray icon took its
                    // place.
                    Assert.False(main.IsDisposed);
                    Assert.False(main.Visible);
                    Assert.True(main.TrayIcon.Visible);

                    // OnDoubleClick is protected on NotifyIcon, so it is called by reflection with
                    // a two-click left-button event, as a double-click would raise it.
                    typeof(NotifyIcon).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(main.TrayIcon, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });

                    Assert.True(main.Visible);
                    Assert.False(main.TrayIcon.Visible);
                    // Turned off while the window still exists, before WithMain disposes it.
                    ProgramSettings.MinimizeToTaskTrayWhenClosed = false;
                });
            }
            finally
            {
                ProgramSettings.MinimizeToTaskTrayWhenClosed = minimize;
                ProgramSettings.EnableHideMainWindowMessage = message;
            }
        }

        [Fact]
        public void DontAskMeAgainInTheDeletionPromptLetsTheNextDeleteGoWithoutAsking()
        {
            bool prompt = ProgramSettings.ShowDeletionPrompt;
            ProgramSettings.ShowDeletionPrompt = true;
            int questions = 0;
            try
            {
                WithMain(main =>
                {
                    // A GUID in the name keeps this calendar apart from any other test's
                    // calendars; the finally block deletes it.
                    Owner calendar = main.CreateNewCalendar("Tray " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                    try
                    {
                        // Each confirmation dialog gets the don't-ask box ticked, then Yes, and is
                        // counted.
                        using (Timer timer = AnswerWith<FormConfirmDeletion>("ultraButtonYes", "ultraCheckEditorDontAsk", () => questions++))
                        {
                            // DeleteEvents returns a task whose result is the number of events
                            // deleted; one event goes in and one must go.
                            Assert.Equal(1, main.DeleteEvents(new[] { AddEvent(main, calendar, "First") }, true, false).Result);
                            Assert.Equal(1, questions);
                            // Ticking the box in the one prompt shown turns the prompt setting
                            // off.
                            Assert.False(ProgramSettings.ShowDeletionPrompt);

                            Assert.Equal(1, main.DeleteEvents(new[] { AddEvent(main, calendar, "Second") }, true, false).Result);
                            // Messages are pumped once more so the timer would catch a late
                            // prompt; the count must still be one.
                            Application.DoEvents();
                            Assert.Equal(1, questions);
                        }
                    }
                    finally
                    {
                        // Runs even if an assertion above fails, so the calendar does not stay
                        // behind.
                        main.DeleteCalendar(calendar, false, false);
                    }
                });
            }
            finally
            {
                ProgramSettings.ShowDeletionPrompt = prompt;
            }
        }

        private static Appointment AddEvent(FormMain main, Owner calendar, string subject)
        {
            // The event is made for the calendar and added to the main window's calendar data
            // before the test deletes it.
            Appointment appointment = main.CreateNewEvent(calendar);
            appointment.Subject = subject;
            main.CalendarInfo.Appointments.Add(appointment);
            return appointment;
        }

        /// <summary>
        /// Starts a timer that answers each dialog of the given type once it shows: it ticks the
        /// named check box (if any), then clicks the named button.
        /// </summary>
        private static Timer AnswerWith<T>(string button, string checkBox, Action answered) where T : Form
        {
            // The caller owns the timer and must dispose it to stop the answers.
            Timer timer = new Timer { Interval = 50 };
            // The dialog answered last: a dialog that is still visible after its click is not
            // answered twice, while a new one is.
            T last = null;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null && dialog != last)
                {
                    last = dialog;
                    // Counted before the tick and click, so the count shows the dialog even if
                    // either of them throws.
                    answered();
                    if (checkBox != null)
                        Field<CheckBox>(dialog, checkBox).Checked = true;
                    Field<Button>(dialog, button).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        internal static T Field<T>(object target, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the call throw, and a wrong T fails the cast.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Runs a test on a new main window that is the program's main window meanwhile.
        /// </summary>
        internal static void WithMain(Action<FormMain> test)
        {
            // The error mode and the main window are saved here and restored in finally, so a
            // failing test leaves neither changed.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    // Stays the program's main window until the using block disposes it; the
                    // finally then puts back the previous one.
                    Utilities.MainForm = main;
                    test(main);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
            }
        }
    }
}
