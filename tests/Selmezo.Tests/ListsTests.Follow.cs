using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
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
            if (!SR.IsInitialized)
            {
                LanguageFile english = new LanguageFile();
                english.FullFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language_en.tsv");
                english.LanguageCode = "en";
                typeof(SR).GetField("m_defaultLanguage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, english);
                SR.CurrentLanguage = english;
            }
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
    }
}
