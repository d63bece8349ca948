/*
 * Tests the reminder flow from check to user action, without ever showing the main window. Each
 * test builds a Setup, runs one reminder check by invoking the checker's private method, then
 * drives the popup window, desktop alert, event editor or Recent Reminders window. Its assertions
 * read the reminder status stored in the event's data. Setup swaps out global state: the main
 * form, licence, error silencing, the snooze warning, window combining and the recent reminder
 * list. Its Dispose puts each back, so every test must dispose it. Dialogs that would block a test
 * are answered by a Windows Forms Timer, whose Tick fires while the modal dialog pumps messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Reminders as the user meets them: the reminder check shows a due event's popup reminder and
    /// desktop alert; the popup window snoozes (warning when the snooze runs past the start) and
    /// dismisses; the alert's close button dismisses it, its timeout snoozes it; the Recent
    /// Reminders window lists what was shown.
    /// </summary>
    public partial class RemindersTests
    {
        /// <summary>
        /// A main window (not shown) with a calendar and one event starting in ten minutes, with a
        /// popup reminder and a desktop alert 15 minutes before: due now. Puts everything back when
        /// disposed.
        /// </summary>
        private sealed class Setup : IDisposable
        {
            /// <summary>
            /// Field initializers run before the constructor body, so these capture the values from
            /// before Setup changed them; Dispose writes them back.
            /// </summary>
            private readonly LicenseUtil m_licence = Utilities.LicenseUtil;
            private readonly FormMain m_previousMain = Utilities.MainForm;
            private readonly bool m_wasSilent = ErrorHandler.Silent;
            private readonly bool m_warn = ProgramSettings.WarnWhenSnoozePastStartTime;
            private readonly bool m_combine = ProgramSettings.ReminderWindowCombine;
            private readonly System.Collections.Specialized.StringCollection m_recent = ProgramSettings.RecentReminders;

            public Setup()
            {
                TestLanguage.UseEnglish();
                // A licence is only created when none is set; the captured one, which may be null,
                // is restored in Dispose.
                if (Utilities.LicenseUtil == null)
                {
                    Utilities.LicenseUtil = new LicenseUtil(1);
                }
                // Keeps the error handler silent and the snooze warning off for the test; the one
                // test that needs the warning turns it back on after constructing Setup.
                ErrorHandler.Silent = true;
                ProgramSettings.WarnWhenSnoozePastStartTime = false;
                // A fresh list, so any entries Recent Reminders finds come only from this test;
                // the old list is restored on Dispose.
                ProgramSettings.RecentReminders = new System.Collections.Specialized.StringCollection();
                Main = new FormMain();
                // The previous main form is held in m_previousMain and put back in Dispose before
                // this one is disposed.
                Utilities.MainForm = Main;
                Main.IsInitialized = true;
                // A new GUID in the name keeps each test's calendar distinct from any other.
                Calendar = Main.CreateNewCalendar("Reminders " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Event = Main.CreateNewEvent(Calendar);
                Event.Subject = "Budget review";
                // Starts in 10 minutes with a 15-minute lead, so the reminder moment was 5 minutes
                // ago and the next check finds it due.
                Event.StartDateTime = DateTime.Now.AddMinutes(10);
                Event.EndDateTime = DateTime.Now.AddMinutes(70);
                // The reminder settings live in the event data, which is wrapped into the Tag; the
                // check and the status helpers read them back through GetEventData.
                EventData data = Utilities.GetEventData(Event);
                data.Reminder = new ReminderSettings();
                data.Reminder.Popup = new PopupReminderSettings { ShowReminderWhen = "15 minutes" };
                // The alert closes by itself after 30 seconds and then snoozes for 5 minutes; the
                // timeout test expects that 5-minute interval.
                data.Reminder.DesktopAlert = new DesktopAlertSettings { ShowReminderWhen = "15 minutes", AutoSnoozeDelay = "30 seconds", AutoSnoozeLength = "5 minutes" };
                Event.Tag = new SerializableEventData(data);
                Event.Reminder.Enabled = true;
                // Added last, so the event is complete when it joins the appointments the checker
                // scans.
                Main.CalendarInfo.Appointments.Add(Event);
            }

            public FormMain Main { get; private set; }

            public Owner Calendar { get; private set; }

            public Appointment Event { get; private set; }

            /// <summary>
            /// Events from AddDueEvent, which Dispose removes along with the main event.
            /// </summary>
            private readonly List<Appointment> m_added = new List<Appointment>();

            /// <summary>Adds another event of the calendar, with a popup reminder 15 minutes before its start.</summary>
            public Appointment AddDueEvent(string subject, int startsInMinutes)
            {
                Appointment due = Main.CreateNewEvent(Calendar);
                due.Subject = subject;
                // A start under 15 minutes away makes the reminder already due: 5 gives a reminder
                // moment 10 minutes ago. The end is fixed at 50 minutes, so startsInMinutes must
                // stay below 50. Only a popup reminder is set, not a desktop alert.
                due.StartDateTime = DateTime.Now.AddMinutes(startsInMinutes);
                due.EndDateTime = DateTime.Now.AddMinutes(50);
                EventData data = Utilities.GetEventData(due);
                data.Reminder = new ReminderSettings { Popup = new PopupReminderSettings { ShowReminderWhen = "15 minutes" } };
                due.Tag = new SerializableEventData(data);
                due.Reminder.Enabled = true;
                Main.CalendarInfo.Appointments.Add(due);
                m_added.Add(due);
                return due;
            }

            public void Dispose()
            {
                // Every other open form, such as the reminder window, alerts or editors, is
                // disposed first. ToList copies the collection because disposing a form removes it
                // from OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != Main).ToList())
                {
                    open.Dispose();
                }
                Main.CalendarInfo.Appointments.Remove(Event);
                foreach (Appointment added in m_added)
                    Main.CalendarInfo.Appointments.Remove(added);
                // The calendar is deleted only after its events are removed.
                Main.DeleteCalendar(Calendar, false, false);
                // The global main form is restored before Main is disposed, so nothing holds the
                // disposed form.
                Utilities.MainForm = m_previousMain;
                Main.Dispose();
                Utilities.LicenseUtil = m_licence;
                ErrorHandler.Silent = m_wasSilent;
                ProgramSettings.WarnWhenSnoozePastStartTime = m_warn;
                // ReminderWindowCombine is only captured and restored, never set here, so a test
                // that changes it needs no cleanup of its own.
                ProgramSettings.ReminderWindowCombine = m_combine;
                ProgramSettings.RecentReminders = m_recent;
            }
        }

        /// <summary>Runs one reminder check (what the checker thread does every minute).</summary>
        private static void CheckReminders()
        {
            // Reset before each run so that several checks in one test each process the reminders.
            // ProcessReminders is private and static; it is invoked with no arguments, and the
            // Task it returns is waited on until it completes.
            ReminderChecker.ResetNextReminderTime();
            MethodInfo process = typeof(ReminderChecker).GetMethod("ProcessReminders", BindingFlags.NonPublic | BindingFlags.Static);
            System.Threading.Tasks.Task task = (System.Threading.Tasks.Task)process.Invoke(null, null);
            Assert.True(TestWait.Until(() => task.IsCompleted));
        }

        private static ReminderStatus PopupStatus(Appointment appointment)
        {
            // Looks up the status for occurrence index 0 and the current user. It may be null when
            // none is stored, which the cancel test allows.
            return Utilities.GetPopupReminderStatus(Utilities.GetEventData(appointment).Reminder, 0, Environment.UserName);
        }

        private static ReminderStatus AlertStatus(Appointment appointment)
        {
            // Same lookup as PopupStatus, but for the desktop alert's status.
            return Utilities.GetDesktopAlertStatus(Utilities.GetEventData(appointment).Reminder, 0, Environment.UserName);
        }

        private static List<UltraDesktopAlertWindow> AlertWindows()
        {
            // Only visible alert windows count, so an alert that closed but is not yet disposed is
            // not found.
            return Application.OpenForms.OfType<UltraDesktopAlertWindow>().Where(w => w.Visible).ToList();
        }

        [Fact]
        public void PopupReminder_FiresSnoozesFiresAgainAndDismisses()
        {
            using (Setup setup = new Setup())
            {
                CheckReminders();
                FormReminders window = setup.Main.RemindersWindow;
                Assert.NotNull(window);
                // The window lists exactly the one due event.
                Assert.Equal(new List<Appointment> { setup.Event }, window.Reminders);

                // The test expects Snooze to return true once the snooze is stored on index 0.
                Assert.True(window.Snooze(0, "5 minutes"));
                ReminderStatus status = PopupStatus(setup.Event);
                Assert.Equal(5, status.SnoozeInfo.SnoozeInterval);
                Assert.Equal(SnoozeInfoData.SnoozeIntervalUnits.Minutes, status.SnoozeInfo.SnoozeUnits);
                // Snoozing the only reminder is expected to close the window, leaving
                // RemindersWindow null.
                Assert.Null(setup.Main.RemindersWindow);

                // Still snoozed: not shown.
                CheckReminders();
                Assert.Null(setup.Main.RemindersWindow);

                // Five minutes later it fires again.
                EventData data = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(setup.Event));
                // Rather than waiting, the stored snooze is made six minutes old, one minute past
                // its five-minute interval. The change is made on a deep clone of the event data,
                // which then replaces the Tag.
                Utilities.GetPopupReminderStatus(data.Reminder, 0, Environment.UserName).SnoozeInfo.TimeSnoozedTicks = DateTime.Now.AddMinutes(-6).Ticks;
                setup.Event.Tag = new SerializableEventData(data);
                CheckReminders();
                Assert.Contains(setup.Event, setup.Main.RemindersWindow.Reminders);

                setup.Main.RemindersWindow.Dismiss(0);
                Assert.True(PopupStatus(setup.Event).Dismissed);
                Assert.Null(setup.Main.RemindersWindow);
                CheckReminders();
                // A dismissed reminder must not return: either no window opens or the event is not
                // in it.
                Assert.True(setup.Main.RemindersWindow == null || !setup.Main.RemindersWindow.Reminders.Contains(setup.Event));
            }
        }

        [Fact]
        public void PopupReminder_DismissAllDismissesEveryReminderAndOpenOpensTheEvent()
        {
            using (Setup setup = new Setup())
            {
                Appointment second = setup.AddDueEvent("Lunch", 5);
                // With combining on, both due reminders go into one window, so two are listed;
                // Setup.Dispose restores the setting.
                ProgramSettings.ReminderWindowCombine = true;
                CheckReminders();
                FormReminders window = setup.Main.RemindersWindow;
                Assert.Equal(2, window.Reminders.Count);

                // Open: the event's editor shows.
                window.OpenItem(window.Reminders.IndexOf(setup.Event));
                // Every editor is disposed right away, so none is left open while DismissAll runs.
                Assert.Contains(Application.OpenForms.OfType<FormEvent>(), editor => editor.Visible);
                foreach (FormEvent editor in Application.OpenForms.OfType<FormEvent>().ToList())
                    editor.Dispose();

                // One call must mark both events dismissed and close the window.
                window.DismissAll();
                Assert.True(PopupStatus(setup.Event).Dismissed);
                Assert.True(PopupStatus(second).Dismissed);
                Assert.Null(setup.Main.RemindersWindow);
            }
        }

        [Fact]
        public void PopupReminder_Dismissed_TheEventOpenedOnItsReminderHasNoChangesToSave()
        {
            using (Setup setup = new Setup())
            {
                CheckReminders();
                setup.Main.RemindersWindow.Dismiss(0);

                // Opened as Recent Reminders opens it, and left as it is once it is up.
                setup.Main.OpenEvent(setup.Event, true, "ACTION");
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                // TestWait.Until acts as a message pump here: the condition first holds on its
                // eleventh call, letting the editor's queued UI work run before m_dirtyFlag is
                // read.
                int pumps = 0;
                TestWait.Until(() => ++pumps > 10);
                Assert.False((bool)typeof(FormEvent).GetField("m_dirtyFlag", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor));
            }
        }

        [Fact]
        public void PopupReminder_SnoozePastTheStart_WarnsAndCancelKeepsTheReminder()
        {
            using (Setup setup = new Setup())
            {
                // Turned on after Setup, which turns it off; Setup.Dispose restores the saved
                // value.
                ProgramSettings.WarnWhenSnoozePastStartTime = true;
                CheckReminders();
                FormReminders window = setup.Main.RemindersWindow;

                // The user answers the warning with Cancel.
                bool warned = false;
                // Snooze blocks while the warning is up. This timer ticks every 100 ms during that
                // wait, finds the warning, records it and answers Cancel.
                using (Timer answer = new Timer { Interval = 100 })
                {
                    answer.Tick += delegate
                    {
                        FormSnoozeWarning warning = Application.OpenForms.OfType<FormSnoozeWarning>().FirstOrDefault();
                        if (warning != null)
                        {
                            warned = true;
                            warning.DialogResult = DialogResult.Cancel;
                        }
                    };
                    answer.Start();
                    // One hour runs past the start, ten minutes away, so the warning is expected;
                    // Cancel makes Snooze return false.
                    Assert.False(window.Snooze(0, "1 hour"));
                }

                Assert.True(warned);
                Assert.Contains(setup.Event, window.Reminders);
                // After Cancel, no snooze may be stored, whether or not a status exists.
                Assert.True(PopupStatus(setup.Event) == null || PopupStatus(setup.Event).SnoozeInfo == null);
            }
        }

        [Fact]
        public void DesktopAlert_CloseButtonDismissesAndTimeoutSnoozes()
        {
            using (Setup setup = new Setup())
            {
                CheckReminders();
                UltraDesktopAlertWindow alert = AlertWindows().Single();
                Assert.Equal("Budget review", alert.WindowInfo.Caption);

                // Left alone, it closes after its delay and is snoozed for its length.
                object timing = typeof(UltraDesktopAlertWindowInfo).GetProperty("AnimationManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alert.WindowInfo);
                timing.GetType().GetMethod("OnAutoCloseTimerTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timing, new object[] { null, EventArgs.Empty });
                Assert.Empty(AlertWindows());
                // The timeout is expected to snooze for the 5-minute auto-snooze length, not to
                // dismiss.
                Assert.Equal(5, AlertStatus(setup.Event).SnoozeInfo.SnoozeInterval);
                Assert.False(AlertStatus(setup.Event).Dismissed);

                // The snooze ends: it shows again; its close button dismisses it.
                setup.Main.ShowDesktopAlert(setup.Event, 0, true);
                alert = AlertWindows().Single();
                // A left-button release 12 pixels in from the right edge and 12 down from the top
                // is where the test expects the close button to be.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(alert, new object[] { new MouseEventArgs(MouseButtons.Left, 1, alert.ClientSize.Width - 12, 12, 0) });
                Assert.Empty(AlertWindows());
                Assert.True(AlertStatus(setup.Event).Dismissed);
            }
        }

        /// <summary>
        /// Yields the whole control tree depth first, each child before its own descendants; as an
        /// iterator, it walks only as far as it is enumerated.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        [Fact]
        public void EventEditor_ReminderTabShowsTheMomentFromTheEventsStart()
        {
            using (Setup setup = new Setup())
            using (FormEvent editor = new FormEvent(setup.Main, setup.Event, true, "ACTION"))
            {
                // Single fails unless the editor holds exactly one popup reminder control.
                ControlEventActionPopupReminder popup = Descendants(editor).OfType<ControlEventActionPopupReminder>().Single();
                UltraLabel at = (UltraLabel)typeof(ControlEventActionPopupReminder).GetField("ultraLabelReminderAt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
                // The expected text is the event start less the 15-minute lead, written as the
                // short date and short time of the current culture, joined by one space.
                DateTime expected = Utilities.GetAppointmentStartTime(setup.Event).AddMinutes(-15);
                Assert.Equal(expected.ToShortDateString() + " " + expected.ToShortTimeString(), at.Text);
            }
        }

        [Fact]
        public void RecentReminders_OpenTaskOpensTheTaskEditor()
        {
            using (Setup setup = new Setup())
            {
                // A GUID in the name keeps the task calendar distinct; it is deleted in finally,
                // since Setup only cleans up its own calendar.
                Owner taskCalendar = setup.Main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // The task is built by hand with TaskData rather than through CreateNewEvent;
                // Setup does not track it, so finally removes it.
                Appointment task = new Appointment(DateTime.Now.AddMinutes(10), DateTime.Now.AddMinutes(20));
                task.Subject = "Pay invoice";
                task.Owner = taskCalendar;
                TaskData data = new TaskData { UID = Guid.NewGuid().ToString() };
                data.Reminder = new ReminderSettings { Popup = new PopupReminderSettings { ShowReminderWhen = "15 minutes" } };
                task.Tag = new SerializableTaskData(data);
                setup.Main.CalendarInfo.Appointments.Add(task);
                try
                {
                    // Showing its popup reminder is what is expected to put the task into the
                    // Recent Reminders list.
                    setup.Main.ShowPopupReminder(task, 0, false);
                    bool opened = false;
                    using (FormRecentReminders recent = new FormRecentReminders(setup.Main, setup.Main.CalendarInfo))
                    using (Timer answer = new Timer { Interval = 100 })
                    {
                        Infragistics.Win.UltraWinListView.UltraListView list = (Infragistics.Win.UltraWinListView.UltraListView)typeof(FormRecentReminders)
                            .GetField("ultraListViewRecentReminders", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(recent);
                        list.ActiveItem = list.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().First(item => item.Tag == task);
                        // Any message box is answered No; once the task editor shows, it is
                        // recorded and closed with Cancel, which ends the Open Task call.
                        answer.Tick += delegate
                        {
                            foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().ToList())
                                box.DialogResult = DialogResult.No;
                            FormTask editor = Application.OpenForms.OfType<FormTask>().FirstOrDefault();
                            if (editor != null)
                            {
                                opened = true;
                                editor.DialogResult = DialogResult.Cancel;
                            }
                        };
                        answer.Start();
                        // The user presses Open Task.
                        typeof(FormRecentReminders).GetMethod("ultraButtonOpen_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(recent, new object[] { null, EventArgs.Empty });
                    }
                    // The flag is only set if the timer found the task editor during the button's
                    // call.
                    Assert.True(opened);
                }
                finally
                {
                    setup.Main.CalendarInfo.Appointments.Remove(task);
                    setup.Main.DeleteCalendar(taskCalendar, false, false);
                }
            }
        }

        [Fact]
        public void RecentReminders_ListsTheReminderOfAnOccurrence()
        {
            using (Setup setup = new Setup())
            {
                Appointment series = setup.Main.CreateNewEvent(setup.Calendar);
                series.Subject = "Daily check";
                series.StartDateTime = DateTime.Now.AddMinutes(5);
                series.EndDateTime = DateTime.Now.AddMinutes(35);
                EventData data = Utilities.GetEventData(series);
                data.Reminder = new ReminderSettings { Popup = new PopupReminderSettings { ShowReminderWhen = "15 minutes" } };
                series.Tag = new SerializableEventData(data);
                series.Reminder.Enabled = true;
                // A daily recurrence makes this the series root; the check is expected to list an
                // occurrence of it, not the root itself.
                series.Recurrence = new AppointmentRecurrence();
                series.Recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                setup.Main.CalendarInfo.Appointments.Add(series);
                try
                {
                    CheckReminders();
                    Appointment occurrence = setup.Main.RemindersWindow.Reminders.Single(a => a.Subject == "Daily check");
                    // The listed occurrence must point back to this exact series.
                    Assert.Same(series, occurrence.RecurringAppointmentRoot);
                    setup.Main.RemindersWindow.Dismiss(setup.Main.RemindersWindow.Reminders.IndexOf(occurrence));

                    using (FormRecentReminders recent = new FormRecentReminders(setup.Main, setup.Main.CalendarInfo))
                    {
                        Infragistics.Win.UltraWinListView.UltraListView list = (Infragistics.Win.UltraWinListView.UltraListView)typeof(FormRecentReminders)
                            .GetField("ultraListViewRecentReminders", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(recent);
                        Infragistics.Win.UltraWinListView.UltraListViewItem item = list.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>()
                            .Single(i => ((Appointment)i.Tag).Subject == "Daily check");
                        // The Recent Reminders item must carry the same occurrence object, so its
                        // state reads as dismissed.
                        Assert.Same(occurrence, item.Tag);
                        Assert.Equal(SR.GetString("POPUP_REMINDER_DISMISSED"), Convert.ToString(item.SubItems["Reminder"].Value));
                    }
                }
                finally
                {
                    // Setup does not track the series, so it is removed here even if an assertion
                    // failed.
                    setup.Main.CalendarInfo.Appointments.Remove(series);
                }
            }
        }

        [Fact]
        public void DesktopAlert_WithSpeakShowsTheVoiceTextWhereNoSpeechEngineIs()
        {
            using (Setup setup = new Setup())
            {
                // The cloned data turns the voice reminder on with the template "Time for {0}".
                // Filling the placeholder with the subject gives "Time for Budget review", the
                // text expected on the alert.
                EventData data = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(setup.Event));
                data.Reminder.DesktopAlert.PlayVoiceReminder = true;
                data.Reminder.DesktopAlert.VoiceReminderRepeatCount = 1;
                data.Reminder.DesktopAlert.VoiceReminderTemplate = "Time for {0}";
                setup.Event.Tag = new SerializableEventData(data);

                // The alert is shown directly, with no reminder check.
                setup.Main.ShowDesktopAlert(setup.Event, 0, false);
                Assert.Contains(AlertWindows(), window => window.WindowInfo.Text == "Time for Budget review");
            }
        }

        [Fact]
        public void RecentReminders_ShownFromTheToolsMenuClosesInsteadOfHiding()
        {
            using (Setup setup = new Setup())
            using (Timer close = new Timer { Interval = 200 })
            {
                // Stays null until the timer handles the window; the final check treats null as
                // cancelled, so the test fails if the window never showed.
                bool? cancelled = null;
                close.Tick += delegate
                {
                    FormRecentReminders recent = Application.OpenForms.OfType<FormRecentReminders>().FirstOrDefault(f => f.Visible);
                    if (recent == null)
                        return;
                    close.Stop();
                    // The closing handler is called directly with a user close and no prior
                    // cancel. The test expects it to leave Cancel false, so the window closes
                    // rather than hides.
                    FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    typeof(FormRecentReminders).GetMethod("FormRecentReminders_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(recent, new object[] { recent, closing });
                    cancelled = closing.Cancel;
                    // Setting DialogResult ends the modal display that the menu command started.
                    recent.DialogResult = DialogResult.Cancel;
                };
                close.Start();
                // Tools > Recent Reminders.
                typeof(FormMain).GetMethod("ProcessItemToolClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setup.Main, new object[] { "Recent Reminders" });
                // Passes only if the timer ran and the handler left Cancel false.
                Assert.False(cancelled ?? true);
            }
        }

        [Fact]
        public void RecentReminders_ListsTheShownReminders()
        {
            using (Setup setup = new Setup())
            {
                CheckReminders();
                setup.Main.RemindersWindow.Dismiss(0);

                using (FormRecentReminders recent = new FormRecentReminders(setup.Main, setup.Main.CalendarInfo))
                {
                    Infragistics.Win.UltraWinListView.UltraListView list = (Infragistics.Win.UltraWinListView.UltraListView)typeof(FormRecentReminders)
                        .GetField("ultraListViewRecentReminders", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(recent);
                    List<string> states = list.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>()
                        .Where(item => item.Tag == setup.Event).Select(item => Convert.ToString(item.SubItems["Reminder"].Value)).ToList();
                    Assert.Contains(SR.GetString("POPUP_REMINDER_DISMISSED"), states);
                    // Two entries are expected for the one event, which carries both a popup
                    // reminder and a desktop alert.
                    Assert.Equal(2, states.Count);
                }
            }
        }

        [Fact]
        public void WakeFromSleep_TheReminderCheckSetsTheWakeTimeToTheNextReminder()
        {
            bool wake = ProgramSettings.ReminderWakeFromSleep;
            // The checker's private static field that holds the armed WakeUp; it is read, and
            // cleared in finally, by reflection.
            FieldInfo wakeUp = typeof(ReminderChecker).GetField("m_wakeUp", BindingFlags.NonPublic | BindingFlags.Static);
            using (Setup setup = new Setup())
            {
                try
                {
                    // Turned on inside try, so finally always restores the value saved beforehand.
                    ProgramSettings.ReminderWakeFromSleep = true;
                    // The event starts in an hour, so its reminders are due in 45 minutes.
                    setup.Event.StartDateTime = DateTime.Now.AddMinutes(60);
                    CheckReminders();

                    WakeUp armed = (WakeUp)wakeUp.GetValue(null);
                    Assert.NotNull(armed);
                    // A start 60 minutes ahead less the 15-minute lead gives a wake time 45
                    // minutes ahead, the next reminder moment.
                    Assert.Equal(setup.Event.StartDateTime.AddMinutes(-15), armed.WakeUpTime);
                }
                finally
                {
                    ProgramSettings.ReminderWakeFromSleep = wake;
                    // Any armed WakeUp is disposed and the static cleared, so later tests start
                    // with none.
                    if (wakeUp.GetValue(null) != null)
                    {
                        ((WakeUp)wakeUp.GetValue(null)).Dispose();
                        wakeUp.SetValue(null, null);
                    }
                }
            }
        }
    }
}
