/*
 * Tests single features of the program end to end. Some work on plain objects, such as the custom
 * field manager and its removal event. Others build a main window and drive its editors and
 * dialogs: a backup restore, the event editor's two save buttons, the task editor's date boxes,
 * the link dialog, and deleting an appointment. Tests with a window set it as Utilities.MainForm,
 * create a calendar with a unique name, and in a finally block delete that calendar and put back
 * the static values they changed. Two helpers walk a form's control tree and pump the message loop
 * until a condition holds or ten seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Members of the first commit that were left empty while a job goes through them.
    /// </summary>
    public class SweepTests
    {
        [Fact]
        public void CustomFields_ADeletedFieldLeavesItsListAndTheEditorsAreTold()
        {
            // A new manager with an empty field set, so only the fields added here exist.
            CustomFieldManager manager = new CustomFieldManager();
            manager.CustomFields = new CustomFields();
            manager.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "f1", Name = "Cost" });
            manager.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "f2", Name = "Room" });
            // The same field again is an update of its name, not a second field.
            manager.AddCustomField(DataType.DATA_TASK, new CustomField { UID = "f1", Name = "Price" });
            List<string> removed = new List<string>();
            // Subscribed after the adds, so only the deletion's notification is collected.
            manager.CustomFieldRemoved += (sender, e) => removed.Add(e.CustomField.UID);

            manager.DeleteCustomField(DataType.DATA_TASK, "f1");

            // Single checks both that the update of f1 added no second field and that the delete
            // left exactly f2.
            CustomField left = Assert.Single(manager.TaskFields.Fields);
            Assert.Equal("f2", left.UID);
            // The event fired once, for f1.
            Assert.Equal(new[] { "f1" }, removed);
            // After the delete, a lookup by that UID returns null.
            Assert.Null(manager.GetCustomField(DataType.DATA_TASK, "f1"));
        }

        [Fact]
        public void Restore_ACalendarHiddenSinceTheBackupIsShownAndCheckedAgain()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewCalendar("Restored " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // A unique folder under the temp path holds the backup; it is deleted recursively
                // in the finally block.
                string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sweep-" + Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(folder);
                try
                {
                    // The backup holds the calendar shown; afterwards it is unchecked in the pane.
                    form.CalendarInfo.Save(System.IO.Path.Combine(folder, FormMain.CALENDAR_INFO_FILE), CalendarInfoCategories.All);
                    // Unchecking the calendar's node in the pane hides the calendar, as the next
                    // assertion confirms.
                    form.ControlCalendarItems.GetCalendarNode(calendar).CheckedState = System.Windows.Forms.CheckState.Unchecked;
                    Assert.False(calendar.Visible);

                    // RestoreData returns true on success, and the restored data brings the
                    // calendar back visible with its node checked.
                    Assert.True(form.RestoreData(folder));

                    Assert.True(calendar.Visible);
                    Assert.Equal(System.Windows.Forms.CheckState.Checked, form.ControlCalendarItems.GetCalendarNode(calendar).CheckedState);
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                    System.IO.Directory.Delete(folder, true);
                    Utilities.MainForm = previous;
                }
            }
        }

        [Fact]
        public void EventEditor_SaveThenSaveAndCloseKeepsOneEvent()
        {
            // The editor's tool buttons are found by their English captions below.
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                string subject = "Twice " + Guid.NewGuid().ToString("N");
                Owner calendar = form.CreateNewCalendar("Saved " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // A new event goes to the selected calendar, so the test calendar is selected here
                // and the former name is put back in finally.
                string defaultCalendar = ProgramSettings.SelectedCalendarName;
                ProgramSettings.SelectedCalendarName = calendar.Name;
                try
                {
                    // Single fails the test unless exactly one event editor is open after this
                    // call.
                    form.CreateAndOpenNewEvent();
                    FormEvent editor = System.Windows.Forms.Application.OpenForms.OfType<FormEvent>().Single();
                    ((System.Windows.Forms.Control)typeof(FormEvent).GetField("ultraTextEditorTitle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor)).Text = subject;
                    // These are the items of every tool strip nested anywhere in the editor's
                    // controls.
                    List<System.Windows.Forms.ToolStripItem> tools = Find<System.Windows.Forms.ToolStrip>(editor).SelectMany(strip => strip.Items.Cast<System.Windows.Forms.ToolStripItem>()).ToList();

                    // Save keeps the editor open; Pump then waits until an appointment with the
                    // unique subject exists.
                    tools.First(item => item.Text == "Save").PerformClick();
                    Pump(() => form.CalendarInfo.Appointments.Cast<Appointment>().Any(a => a.Subject == subject));
                    // Save and Close saves the same event a second time, and the wait lasts until
                    // the editor is disposed or hidden.
                    tools.First(item => item.Text == "Save and Close").PerformClick();
                    Pump(() => editor.IsDisposed || !editor.Visible);

                    // Exactly one appointment has the subject, so the second save updated the
                    // first event instead of adding another.
                    Assert.Single(form.CalendarInfo.Appointments.Cast<Appointment>().Where(a => a.Subject == subject));
                }
                finally
                {
                    // Any editor still open after a failure is disposed here. ToList copies the
                    // forms first, because disposing them changes OpenForms.
                    foreach (FormEvent open in System.Windows.Forms.Application.OpenForms.OfType<FormEvent>().ToList())
                        open.Dispose();
                    form.DeleteCalendar(calendar, false, false);
                    ProgramSettings.SelectedCalendarName = defaultCalendar;
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void TaskEditor_ATaskWithoutDatesShowsNoDateBoxesToTypeInto()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // Both ends are DateTime's minimum value, and both date types are NoDate. The task
                // is never added to the appointments, so removing the calendar is the only
                // cleanup.
                Appointment task = new Appointment(new DateTime(1, 1, 1), new DateTime(1, 1, 1));
                task.Owner = calendar;
                task.Tag = new SerializableTaskData(new TaskData { StartDateType = TaskData.DateType.NoDate, EndDateType = TaskData.DateType.NoDate });
                try
                {
                    using (FormTask editor = new FormTask(main, task, true))
                    {
                        editor.Show();
                        // Reads one of the editor's private control fields by name.
                        Func<string, System.Windows.Forms.Control> box = name => (System.Windows.Forms.Control)typeof(FormTask).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);

                        // With no due date, the due combo shows the "No due date" entry and stays
                        // visible, while both date pickers are hidden.
                        Assert.Equal("No due date", ((Infragistics.Win.UltraWinEditors.UltraComboEditor)box("ultraComboEditorDue")).Value);
                        Assert.True(box("ultraComboEditorDue").Visible);
                        Assert.False(box("controlCalendarComboDueDate").Visible);
                        Assert.False(box("controlCalendarComboStartDate").Visible);
                    }
                }
                finally
                {
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void ItemLinks_TheDialogToPickAnEventToLinkOpens()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                try
                {
                    // The dialog opens in its events mode for the task; once shown, its event list
                    // must be visible.
                    using (FormAddLink dialog = new FormAddLink(FormAddLink.EnumAddType.EVENTS, task))
                    {
                        dialog.Show();
                        Assert.True(((System.Windows.Forms.Control)typeof(FormAddLink).GetField("controlEventList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog)).Visible);
                    }
                }
                finally
                {
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        /// <summary>
        /// Walks the control tree below parent depth-first, yielding each match before the matches
        /// inside it; parent itself is never yielded.
        /// </summary>
        private static IEnumerable<T> Find<T>(System.Windows.Forms.Control parent) where T : System.Windows.Forms.Control
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in Find<T>(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// Lets window messages run every 20 ms until done returns true or ten seconds pass, which
        /// is about 500 rounds. On time-out it returns quietly and leaves the caller's assertion to
        /// fail.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void MainWindow_ADeletedItemLeavesTheCalendar()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                form.CalendarInfo.Appointments.Add(task);
                try
                {
                    // DeleteEvents returns a task of the deleted count, and Result blocks until
                    // that task finishes.
                    int deleted = form.DeleteEvents(new Appointment[] { task }, false, false).Result;

                    Assert.Equal(1, deleted);
                    Assert.DoesNotContain(task, form.CalendarInfo.Appointments.Cast<Appointment>());
                    // The deleted appointment is also disposed, not only removed from the list.
                    Assert.True(task.Disposed);
                }
                finally
                {
                    // The appointment is already gone, so removing the owner is all the cleanup
                    // left.
                    form.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                }
            }
        }
    }
}
