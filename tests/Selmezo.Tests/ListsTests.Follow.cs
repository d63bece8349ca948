/*
 * Checks that the main window's lists show edits made in the item editors and in the category
 * list. Each test swaps in a fresh main window as Utilities.MainForm and restores the previous one
 * in finally. It then drives the editors through their private fields and private Save methods by
 * reflection, and reads the grids back through the private GetTaskRows and GetEventRows helpers.
 * Rows are matched to items by the reference held in the grid's hidden Object cell. Because list
 * refreshes can come later, most checks poll with TestWait.Until and do not read once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window's lists follow the edits made in the item editors.
    /// </summary>
    public class ListsFollowTests
    {
        /// <summary>
        /// The editors' action lists are filled from the program's language, loaded here from the
        /// English file beside the tests.
        /// </summary>
        public ListsFollowTests()
        {
            TestLanguage.UseEnglish();
        }

        /// <summary>
        /// GetField returns null for a field that doesn't exist or isn't private, and the call then
        /// throws NullReferenceException. A field of another type fails at the cast.
        /// </summary>
        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void SaveTitle(FormMain main, Appointment task, string title)
        {
            // Each call uses a new editor, so the second save works on the task as the first save
            // left it.
            using (FormTask editor = new FormTask(main, task, false))
            {
                Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = title;
                // Save takes no arguments, so null is passed as the argument array.
                editor.GetType().GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
            }
        }

        [Fact]
        public void TaskSavedInTheEditorShowsItsNewTitleInTheTaskList()
        {
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                    task.Owner = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                    SaveTitle(main, task, "Pay the rent");
                    ControlTaskList list = main.TaskListView.ListView;
                    // Refreshing after the first save makes the row exist, so the second save has
                    // to update a row that is already shown.
                    list.RefreshTaskList(true);

                    SaveTitle(main, task, "Pay the gas bill");

                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    list.GetType().GetMethod("GetTaskRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { Field<UltraGrid>(list, "ultraGridTasks").Rows, rows });
                    // The Object cell holds the task itself, and == between object operands
                    // compares references. First throws if the task has no row.
                    Assert.Equal("Pay the gas bill", rows.First(r => r.GetCellValue("Object") == task).GetCellValue("Task"));
                    main.CalendarInfo.Appointments.Remove(task);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
            }
        }
    
        [Fact]
        public void NewNoteWritesTheTextAndDateTypedInTheNoteEditorAndExportsThem()
        {
            FormMain previous = Utilities.MainForm;
            string file = System.IO.Path.GetTempFileName();
            try
            {
                using (FormMain main = new FormMain())
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    Utilities.MainForm = main;
                    DateTime date = new DateTime(2031, 5, 6);
                    timer.Tick += delegate
                    {
                        // The note editor is a control on some form and not a form of its own, so
                        // the window is found by the ControlNoteEditor it contains.
                        System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                            .FirstOrDefault(f => f.Visible && f.Controls.OfType<ControlNoteEditor>().Any());
                        if (form == null)
                            return;
                        timer.Stop();
                        ControlNoteEditor editor = form.Controls.OfType<ControlNoteEditor>().First();
                        Field<ControlFormattedTextEditor>(editor, "controlFormattedTextEditor").Text = "<p>Buy milk</p>";
                        Field<UltraCheckEditor>(editor, "ultraCheckEditorPinToDate").Checked = true;
                        Field<ControlCalendarCombo>(editor, "ultraCalendarComboDate").Value = date;
                        // Closing the window is the only step the test takes to keep the note, so
                        // the assertions below depend on closing it saving the note.
                        form.Close();
                    };
                    timer.Start();
                    ControlNoteList list = main.NoteListView.ListView;
                    UltraToolbarsManager manager = Field<UltraToolbarsManager>(list, "ultraToolbarsManager");
                    // The New Note tool is clicked through the protected OnToolClick. The timer
                    // above fills and closes the editor while this call blocks.
                    typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(manager, new object[] { new ToolClickEventArgs(manager.Tools["New Note"], null) });

                    // The text was typed with paragraph markup, so finding the note by a
                    // Description of exactly Buy milk expects the markup to be gone. Single throws
                    // if no note, or more than one, matches.
                    Appointment note = main.GetAllNotes().Single(n => n.Description == "Buy milk");
                    Assert.Equal(date, note.StartDateTime);
                    Assert.IsType<Pribedex.Applications.Selmezo.Data.SerializableNoteCalendarData>(note.Owner.Tag);
                    FormNoteExport.ExportNotes(note.Owner, file, false);
                    Assert.Contains("Buy milk", System.IO.File.ReadAllText(file));
                    main.CalendarInfo.Appointments.Remove(note);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                // GetTempFileName created the file, so it is deleted here whether or not the
                // export ran.
                System.IO.File.Delete(file);
            }
        }

        /// <summary>The event list's row of the appointment, or null.</summary>
        internal static UltraGridRow EventListRow(FormMain main, Appointment appointment)
        {
            ControlEventList list = main.EventListView.ListView;
            List<UltraGridRow> rows = new List<UltraGridRow>();
            list.GetType().GetMethod("GetEventRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { Field<UltraGrid>(list, "ultraGridEvents").Rows, rows });
            // This returns null when the event has no row, for example while the list hasn't
            // refreshed yet.
            return rows.FirstOrDefault(r => r.GetCellValue("Object") == appointment);
        }

        private static string EventListCell(FormMain main, Appointment appointment, string column)
        {
            UltraGridRow row = EventListRow(main, appointment);
            // Convert.ToString turns a null cell into an empty string, so an empty result means
            // the row exists with no value, while a missing row gives null.
            return row == null ? null : Convert.ToString(row.GetCellValue(column));
        }

        [Fact]
        public void EventSavedWithALocationShowsItInItsEventListRow()
        {
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    Owner calendar = main.CreateNewCalendar("Events " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                    Appointment appointment = main.CreateNewEvent(calendar);
                    main.CalendarInfo.Appointments.Add(appointment);
                    main.EventListView.ListView.SetListOptions("All dates");
                    // Waiting for the empty Location means the row is there before the edit, so
                    // the later check sees an update and not a first fill.
                    Assert.True(TestWait.Until(() => EventListCell(main, appointment, "Location") == string.Empty));
                    using (FormEvent editor = new FormEvent(main, appointment, true, ""))
                    {
                        editor.Show();
                        Field<UltraComboEditor>(editor, "ultraComboEditorLocation").Text = "Garden";
                        // Save returns a Task<bool>, so the test waits for it to complete before
                        // the editor is disposed.
                        System.Threading.Tasks.Task<bool> save = (System.Threading.Tasks.Task<bool>)editor.GetType().GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
                        Assert.True(TestWait.Until(() => save.IsCompleted));
                    }

                    // The message repeats the cell's value, so a failure shows what the row held
                    // instead.
                    Assert.True(TestWait.Until(() => EventListCell(main, appointment, "Location") == "Garden"), "The row shows " + EventListCell(main, appointment, "Location"));
                    main.DeleteCalendar(calendar, false, false);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
            }
        }

        [Fact]
        public void RenamedCategoryShowsItsNewNameInTheTaskList()
        {
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    string oldName = "Chores " + Guid.NewGuid().ToString("N");
                    string newName = "Housework " + Guid.NewGuid().ToString("N");
                    main.Categories.AddCategory(oldName);
                    Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                    task.Owner = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                    SaveTitle(main, task, "Sweep the yard");
                    // The category is added straight to the saved task's data, so the task list
                    // only shows it after the refresh below.
                    Pribedex.Applications.Selmezo.Utilities.GetTaskData(task).Categories.Add(oldName);
                    ControlTaskList list = main.TaskListView.ListView;
                    list.RefreshTaskList(true);
                    Func<object> cell = () =>
                    {
                        List<UltraGridRow> rows = new List<UltraGridRow>();
                        list.GetType().GetMethod("GetTaskRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { Field<UltraGrid>(list, "ultraGridTasks").Rows, rows });
                        return rows.First(r => r.GetCellValue("Object") == task).GetCellValue("Category");
                    };
                    // string.Equals(object) is false for a null or non-string cell, so the test
                    // waits until the category column holds the old name as text.
                    Assert.True(TestWait.Until(() => oldName.Equals(cell())));

                    // The rename goes only through the category list, and the task row must then
                    // follow it without the task being saved again.
                    Assert.True(main.Categories.RenameCategory(oldName, newName));

                    Assert.True(TestWait.Until(() => newName.Equals(cell())), "The task list shows " + cell());
                    main.CalendarInfo.Appointments.Remove(task);
                    main.Categories.RemoveCategory(newName);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
            }
        }
    }
}
