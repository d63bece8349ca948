// The desktop calendars follow the main window: its options, its status bar, its undo stack and its tasks.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class DesktopMainFollowTests
    {
        [Fact]
        public void DesktopCalendarsShowWeekNumbersAsTheOptionsSay()
        {
            // ShowWeekNumbers is a program-wide setting: its value is kept for the finally, and it
            // is set to false so the test can see it change from off to on.
            bool weekNumbers = ProgramSettings.ShowWeekNumbers;
            ProgramSettings.ShowWeekNumbers = false;
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                // The desktop calendar and its mini form each keep their month view in a field of
                // the same name.
                UltraMonthViewMulti desktop = DesktopTests.Field<UltraMonthViewMulti>(form.DesktopCalendar, "ultraMonthViewMulti");
                UltraMonthViewMulti mini = DesktopTests.Field<UltraMonthViewMulti>(form.MiniDesktopCalendar, "ultraMonthViewMulti");
                Assert.False(desktop.WeekNumbersVisible);
                Assert.False(mini.WeekNumbersVisible);

                // Tools > Options: "Show week numbers" ticked, OK.
                Timer answer = new Timer { Interval = 200 };
                // The timer is started before ShowOptions and ticks while that call runs, acting
                // only once the options form is visible.
                answer.Tick += delegate
                {
                    FormOptions options = Application.OpenForms.OfType<FormOptions>().FirstOrDefault();
                    if (options != null && options.Visible)
                    {
                        // The timer stops before it acts, so a later tick cannot find the closing
                        // options form and act on it again.
                        answer.Stop();
                        ((CheckBox)options.Controls.Find("ultraCheckEditorShowWeekNumbers", true)[0]).Checked = true;
                        ((Button)options.Controls.Find("ultraButtonOK", true)[0]).PerformClick();
                    }
                };
                answer.Start();
                form.ShowOptions(null);
                // Once ShowOptions returns, both desktop calendars must show week numbers without
                // being reopened.
                answer.Dispose();
                Assert.True(desktop.WeekNumbersVisible);
                Assert.True(mini.WeekNumbersVisible);
            }
            finally
            {
                // The setting goes back first, then both desktop forms are closed before the main
                // form.
                ProgramSettings.ShowWeekNumbers = weekNumbers;
                form.MiniDesktopCalendar.Close();
                form.DesktopCalendar.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void DesktopCalendarShowsTheMainStatusUndoAndTasksWhenShown()
        {
            // A task without a due date and an event, kept from the last run.
            FormMain first = DesktopTests.NewMainForm();
            // The data folder is shared by the tests, so the file's bytes are kept here (null when
            // there is no file) for PutBack in the finally.
            string file = Path.Combine(first.DataFolder, FormMain.CALENDAR_INFO_FILE);
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            Owner tasksCalendar = first.CreateNewTaskCalendar("Follow tasks", "", false, true, false);
            // A start and end of DateTime.MinValue is how the task is given no due date.
            Appointment saved = new Appointment(DateTime.MinValue, DateTime.MinValue) { Owner = tasksCalendar, Subject = "Someday" };
            saved.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString() });
            first.CalendarInfo.Appointments.Add(saved);
            Owner calendar = first.CreateNewCalendar("Follow", "", false, true, false);
            Appointment dentist = new Appointment(DateTime.Today.AddHours(10), DateTime.Today.AddHours(11), "Dentist") { Owner = calendar };
            dentist.Tag = new SerializableEventData(new EventData { UID = "follow-" + Guid.NewGuid().ToString("N") });
            first.CalendarInfo.Appointments.Add(dentist);
            // The first form saves the task and the event and is then disposed, so the second form
            // loads them from the file, as after a restart.
            first.CalendarInfo.Save(file, CalendarInfoCategories.All);
            first.Dispose();
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;

                // The task made before the window was opened is listed.
                UltraGrid tasks = DesktopTests.Field<UltraGrid>(DesktopTests.Field<ControlTasks>(desktop, "controlTasks"), "ultraGridTasks");
                // The task list fills in after the window opens, so the test waits for the row
                // instead of checking once; the Object cell holds the Appointment itself.
                Assert.True(TestWait.Until(() => tasks.Rows.Cast<UltraGridRow>().Any(r => ((Appointment)r.GetCellValue("Object")).Subject == "Someday"), 5));

                // The status bar shows the main window's status and counts, not its designer text.
                form.SetCurrentStatus("Ready");
                UltraStatusBar status = DesktopTests.Field<UltraStatusBar>(desktop, "ultraStatusBar");
                Assert.Equal("Ready", status.Panels["Current Status"].Text);
                // The Calendar panel must be empty, and the event count must no longer hold the
                // "[N]" placeholder.
                Assert.Equal("", status.Panels["Calendar"].Text);
                Assert.DoesNotContain("[N]", status.Panels["Event Count"].Text);

                // Deleting the event enables the desktop Undo, which brings it back.
                ToolBase undo = DesktopTests.Field<UltraToolbarsManager>(desktop, "ultraToolbarsManager").Tools["Undo"];
                // NewMainForm gives every form a new UndoStack, so Undo starts out disabled.
                Assert.False(undo.SharedProps.Enabled);
                // The event is looked up again in the loaded data, because the dentist object
                // belonged to the first, disposed form.
                Appointment loaded = form.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Subject == "Dentist");
                form.DeleteEvents(new Appointment[] { loaded }, false, true);
                Assert.DoesNotContain(form.CalendarInfo.Appointments.Cast<Appointment>(), a => a.Subject == "Dentist");
                Assert.True(undo.SharedProps.Enabled);
                // OnClick is protected, so reflection clicks the desktop calendar's Undo tool.
                typeof(ToolBase).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(undo, null);
                Assert.Contains(form.CalendarInfo.Appointments.Cast<Appointment>(), a => a.Subject == "Dentist");
                // After the single undo nothing is left to undo, so the tool is disabled again.
                Assert.False(undo.SharedProps.Enabled);
            }
            finally
            {
                form.DesktopCalendar.Close();
                form.Dispose();
                // The calendar file is put back only after the form is gone.
                DesktopTests.PutBack(file, before);
            }
        }
    }
}
