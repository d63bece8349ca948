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

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void SaveTitle(FormMain main, Appointment task, string title)
        {
            using (FormTask editor = new FormTask(main, task, false))
            {
                Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = title;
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
                    list.RefreshTaskList(true);

                    SaveTitle(main, task, "Pay the gas bill");

                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    list.GetType().GetMethod("GetTaskRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { Field<UltraGrid>(list, "ultraGridTasks").Rows, rows });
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
                        System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                            .FirstOrDefault(f => f.Visible && f.Controls.OfType<ControlNoteEditor>().Any());
                        if (form == null)
                            return;
                        timer.Stop();
                        ControlNoteEditor editor = form.Controls.OfType<ControlNoteEditor>().First();
                        Field<ControlFormattedTextEditor>(editor, "controlFormattedTextEditor").Text = "<p>Buy milk</p>";
                        Field<UltraCheckEditor>(editor, "ultraCheckEditorPinToDate").Checked = true;
                        Field<ControlCalendarCombo>(editor, "ultraCalendarComboDate").Value = date;
                        form.Close();
                    };
                    timer.Start();
                    ControlNoteList list = main.NoteListView.ListView;
                    UltraToolbarsManager manager = Field<UltraToolbarsManager>(list, "ultraToolbarsManager");
                    typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(manager, new object[] { new ToolClickEventArgs(manager.Tools["New Note"], null) });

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
                System.IO.File.Delete(file);
            }
        }
    }
}
