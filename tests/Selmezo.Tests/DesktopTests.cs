// The desktop calendar and its mini mode opened from the main window, hiding the desktop calendar,
// and the calendar list pane after a restart.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class DesktopTests
    {
        /// <summary>
        /// The undo stack, the error stack and Utilities.MainForm are static, so each new form
        /// starts with a new UndoStack and an empty ErrorStack, and no test sees another test's
        /// undo entries or errors.
        /// </summary>
        internal static FormMain NewMainForm()
        {
            Utilities.UndoStack = new UndoStack();
            ErrorHandler.ErrorStack.Clear();
            FormMain form = new FormMain();
            Utilities.MainForm = form;
            return form;
        }

        /// <summary>
        /// Reads a private instance field by its exact name and casts it to T. Only fields declared
        /// on the owner's runtime type are found; a wrong name makes GetField return null and
        /// GetValue throw, and a wrong T throws InvalidCastException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The data folder is shared by the tests: what was in the file before goes back (no file, when there was none).
        /// </summary>
        internal static void PutBack(string file, byte[] before)
        {
            // before is null when there was no file before the test, so the file is deleted rather
            // than written.
            if (before != null)
                File.WriteAllBytes(file, before);
            else
                File.Delete(file);
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        private static bool PumpUntil(Func<bool> condition, int milliseconds)
        {
            // The limit is wall-clock time from the call; for example, 5000 ends the loop about
            // five seconds later, however many passes it takes.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents runs the queued window messages and timer ticks on this thread, and the
                // 20 ms sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more after the loop, so a change made during the last
            // pass still counts; a condition that is never true just waits out the time and
            // returns false.
            return condition();
        }

        /// <summary>Adds a "Dentist" event at 23:00 today to a new calendar shown on the desktop.</summary>
        private static Appointment AddDentist(FormMain form, string calendarName)
        {
            Appointment dentist = new Appointment(DateTime.Today.AddHours(23), DateTime.Today.AddHours(23).AddMinutes(30), "Dentist");
            dentist.Owner = form.CreateNewCalendar(calendarName, "", false, true, false);
            // The prefix and the dashless Guid give every event that AddDentist makes its own UID.
            dentist.Tag = new SerializableEventData(new EventData { UID = "desk-" + Guid.NewGuid().ToString("N") });
            form.CalendarInfo.Appointments.Add(dentist);
            return dentist;
        }

        [Fact]
        public void DesktopCalendarAndItsMiniModeOpenAndListTodaysEvent()
        {
            FormMain form = NewMainForm();
            Appointment dentist = AddDentist(form, "Desk");
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;
                UltraGrid events = Field<UltraGrid>(desktop, "ultraGridEvents");
                // The Object cell holds the Appointment itself, compared by reference; the row is
                // waited for for up to 5000 ms.
                Assert.True(PumpUntil(() => events.Rows.Cast<UltraGridRow>().Any(r => r.GetCellValue("Object") == dentist), 5000));
                // Errors passed to ErrorHandler do not fail a test by themselves, so the stack,
                // emptied by NewMainForm, is checked for NullReferenceException.
                Assert.DoesNotContain(ErrorHandler.ErrorStack, e => e is NullReferenceException);

                // Switching to mini mode must show the mini calendar and hide the full one.
                form.ShowDesktopCalendar(true);
                PumpUntil(() => false, 300);
                Assert.True(form.MiniDesktopCalendar.Visible);
                Assert.False(desktop.Visible);
                Assert.DoesNotContain(ErrorHandler.ErrorStack, e => e is NullReferenceException);
            }
            finally
            {
                // Both desktop forms are closed before the main form is disposed.
                form.MiniDesktopCalendar.Close();
                form.DesktopCalendar.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void DesktopCalendarPlainLettersTypedNeitherCutNorPasteTheSelectedEvent()
        {
            FormMain form = NewMainForm();
            Appointment dentist = AddDentist(form, "Desk keys");
            Owner calendar = dentist.Owner;
            try
            {
                form.ShowDesktopCalendar(false);
                form.CalendarInfo.SelectedAppointments.Add(dentist);
                // The private KeyDown handler is invoked directly with plain X and V; the
                // KeyEventArgs carry no Control modifier.
                MethodInfo keyDown = typeof(FormDesktopCalendar).GetMethod("FormDesktopCalendar_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                // "x" and "v" typed without Ctrl.
                keyDown.Invoke(form.DesktopCalendar, new object[] { form.DesktopCalendar, new KeyEventArgs(Keys.X) });
                keyDown.Invoke(form.DesktopCalendar, new object[] { form.DesktopCalendar, new KeyEventArgs(Keys.V) });
                Assert.Contains(dentist, form.CalendarInfo.Appointments.Cast<Appointment>());
                // The original event must still be there, and exactly one "Dentist" on this
                // calendar shows that neither a cut nor a paste took place.
                Assert.Single(form.CalendarInfo.Appointments.Cast<Appointment>(), a => a.Subject == "Dentist" && a.Owner == calendar);
            }
            finally
            {
                form.DesktopCalendar.Close();
                // The calendar this test made is deleted before the form goes.
                form.DeleteCalendar(calendar, false, false);
                form.Dispose();
            }
        }

        [Fact]
        public void DesktopCalendarTaskListFollowsAChangeToATaskWithoutADueDate()
        {
            FormMain form = NewMainForm();
            Owner calendar = form.CreateNewTaskCalendar("Desk tasks", "", false, true, false);
            // A start and end of DateTime.MinValue make a task with no due date, which leaves its
            // Due cell empty.
            Appointment task = new Appointment(DateTime.MinValue, DateTime.MinValue) { Owner = calendar, Subject = "Someday" };
            task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString() });
            form.CalendarInfo.Appointments.Add(task);
            try
            {
                form.ShowDesktopCalendar(false);
                UltraGrid tasks = Field<UltraGrid>(Field<ControlTasks>(form.DesktopCalendar, "controlTasks"), "ultraGridTasks");
                Assert.True(PumpUntil(() => tasks.Rows.Cast<UltraGridRow>().Any(r => r.GetCellValue("Object") == task), 5000));

                // A change to the task reaches its row past the empty Due cell (read as the program checks it).
                TaskData data = Utilities.GetTaskData(task);
                data.CurrentStatus = TaskData.StatusType.InProgress;
                // The changed data is stored back as a new SerializableTaskData in Tag, and the
                // subject changes too; the row must then show InProgress.
                task.Tag = new SerializableTaskData(data);
                task.Subject = "Someday soon";
                // The Status cell is compared as text with SortableTaskStatus.InProgress.
                Assert.True(PumpUntil(() => tasks.Rows.Cast<UltraGridRow>().Any(r => r.GetCellValue("Object") == task && SortableTaskStatus.InProgress.ToString().Equals(r.GetCellValue("Status").ToString())), 5000));
            }
            finally
            {
                form.DesktopCalendar.Close();
                form.DeleteCalendar(calendar, false, false);
                form.Dispose();
            }
        }

        [Fact]
        public void DesktopCalendarToolbarHasItsPaddingAndItsSpringsFillTheRow()
        {
            FormMain form = NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;
                Control area = Field<Control>(desktop, "_FormDesktopCalendar_Toolbars_Dock_Area_Top");
                // The condition is never true, so this waits the full 1500 ms for the toolbar's
                // layout before its bounds are read.
                PumpUntil(() => false, 1500);
                // Single requires the top dock area to hold exactly one tool strip.
                ToolStrip strip = area.Controls.OfType<ToolStrip>().Single();
                // The toolbar's padding (2 above and below) is the strip's.
                Assert.Equal(2, strip.Padding.Top);
                Assert.Equal(2, strip.Padding.Bottom);
                // The springs (the spacer and Move/Resize) take the free room: the last tool (Hide) ends at the
                // right edge of the row, with all tools in one row.
                ToolStripItem hide = strip.Items.Cast<ToolStripItem>().Last(i => i.Available);
                ToolStripItem moveResize = strip.Items.Cast<ToolStripItem>().Single(i => i.Tag is Infragistics.Win.UltraWinToolbars.ToolBase && ((Infragistics.Win.UltraWinToolbars.ToolBase)i.Tag).Key == "Move/Resize");
                Assert.Equal("Hide", hide.Text);
                // The check allows 8 pixels at the right edge: in a strip 600 wide, Hide must end
                // at 592 or further right.
                Assert.True(hide.Bounds.Right >= strip.Width - 8, hide.Bounds + " in " + strip.Width);
                // Equal tops for Move/Resize and Hide show that the tools lie in one row.
                Assert.Equal(moveResize.Bounds.Top, hide.Bounds.Top);
            }
            finally
            {
                form.DesktopCalendar.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void MiniDesktopCalendarComesBackWhereTheUserLeftIt()
        {
            // The place saved when the mini calendar was moved (kept in the settings across a restart).
            int left = ProgramSettings.DesktopCalendarMiniLeft, top = ProgramSettings.DesktopCalendarMiniTop;
            // The saved place is set before the form is made, and the mini calendar must open
            // exactly there.
            ProgramSettings.DesktopCalendarMiniLeft = 120;
            ProgramSettings.DesktopCalendarMiniTop = 70;
            FormMain form = NewMainForm();
            try
            {
                form.ShowDesktopCalendar(true);
                PumpUntil(() => false, 300);
                Assert.Equal(new System.Drawing.Point(120, 70), form.MiniDesktopCalendar.Location);
            }
            finally
            {
                form.MiniDesktopCalendar.Close();
                form.Dispose();
                ProgramSettings.DesktopCalendarMiniLeft = left;
                ProgramSettings.DesktopCalendarMiniTop = top;
            }
        }

        [Fact]
        public void HidingTheDesktopCalendarAsksFirstUnlessTheMessageIsOff()
        {
            FormMain form = NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;

                // With the message on, the question comes up; cancelling it keeps the calendar shown.
                ProgramSettings.EnableHideDesktopMessage = true;
                bool asked = false;
                // The timer ticks while HideDesktopCalendar waits on its question, and each tick
                // closes any FormHideDesktopCalendar it finds.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += delegate
                {
                    // ToArray copies OpenForms first, because closing a form changes that
                    // collection during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (open is FormHideDesktopCalendar)
                        {
                            asked = true;
                            // Closing the question without an answer counts as cancelling it, so
                            // the desktop calendar must stay visible.
                            open.Close();
                        }
                    }
                };
                closer.Start();
                form.HideDesktopCalendar();
                closer.Stop();
                Assert.True(asked);
                Assert.True(desktop.Visible);

                // With the message off, the calendar is hidden at once.
                ProgramSettings.EnableHideDesktopMessage = false;
                form.HideDesktopCalendar();
                Assert.False(desktop.Visible);
                // Hiding the calendar with the message off also turns DesktopCalendarEnabled off.
                Assert.False(ProgramSettings.DesktopCalendarEnabled);
            }
            finally
            {
                // The finally always leaves EnableHideDesktopMessage set to true.
                ProgramSettings.EnableHideDesktopMessage = true;
                form.DesktopCalendar.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void CalendarPaneShowsTheSavedCalendarsAfterARestart()
        {
            // A restart keeps the calendars with their data, visibility and lock.
            FormMain first = NewMainForm();
            string file = Path.Combine(first.DataFolder, FormMain.CALENDAR_INFO_FILE);
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            // A Guid in the name keeps this calendar apart from any others in the shared file.
            Owner work = first.CreateNewCalendar("Desk " + Guid.NewGuid().ToString("N"), "", false, false, false);
            // Visible set to false is the state that must survive the restart.
            work.Visible = false;
            // The calendar id is what finds the calendar again in the second form's data.
            string id = Utilities.GetCalendarId(work);
            // What the program's save writes for the calendars (SaveCalendarData), without the shared contact files.
            first.CalendarInfo.Save(file, CalendarInfoCategories.All);
            first.Dispose();
            try
            {
                FormMain second = NewMainForm();
                Owner loaded = Utilities.GetCalendar(second.CalendarInfo, id);
                Assert.NotNull(loaded);
                Assert.False(loaded.Visible);
                // The calendar pane must hold a node for the loaded calendar, not just the data.
                Assert.NotNull(second.ControlCalendarItems.GetCalendarNode(loaded));
                second.Dispose();
            }
            finally
            {
                // The file goes back to its bytes from before the test, or is deleted if there was
                // none.
                PutBack(file, before);
            }
        }
    }
}
