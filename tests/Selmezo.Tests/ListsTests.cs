using System;
using System.Collections.Generic;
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
    /// <summary>
    /// The main window's task, note and event lists: what the calendar holds shows in them, and
    /// deleting from a list removes the item from the calendar.
    /// </summary>
    public class ListsTests
    {
        [Fact]
        public void TaskAddedToTheCalendarShowsInTheTaskListAfterRefresh()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Pay the rent");
                ControlTaskList list = main.TaskListView.ListView;

                list.RefreshTaskList(true);

                UltraGridRow row = RowOf(TaskRows(list), task);
                Assert.NotNull(row);
                Assert.False(row.Hidden);
                Assert.Equal("Pay the rent", row.GetCellValue("Task"));
                Assert.Equal(task.Owner.Name, row.GetCellValue("Calendar"));
            });
        }

        [Fact]
        public void DeleteTasksRemovesTheSelectedTaskAfterTheConfirmation()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Old task");
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                RowOf(TaskRows(list), task).Selected = true;
                Assert.Equal(new[] { task }, list.SelectedTasks);

                using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.Yes))
                {
                    list.DeleteTasks(list.SelectedTasks);
                    Assert.True(answer.Answered);
                }

                Assert.DoesNotContain(task, main.CalendarInfo.Appointments.Cast<Appointment>());
                list.RefreshTaskList(true);
                Assert.Null(RowOf(TaskRows(list), task));
            });
        }

        [Fact]
        public void NoteAddedToTheCalendarShowsInTheNoteListAfterRefresh()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewNoteCalendar("Notes " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
                note.Owner = calendar;
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString(), Details = "Buy stamps" });
                main.CalendarInfo.Appointments.Add(note);
                ControlNoteList list = main.NoteListView.ListView;

                list.RefreshNoteList(true);

                List<UltraGridRow> rows = new List<UltraGridRow>();
                Call(list, "GetNoteRows", Field<UltraGrid>(list, "ultraGridNotes").Rows, rows);
                UltraGridRow row = RowOf(rows, note);
                Assert.NotNull(row);
                Assert.Equal("Buy stamps", row.GetCellValue("Note"));
                Assert.Equal(calendar.Name, row.GetCellValue("Calendar"));
            });
        }

        [Fact]
        public void EventFoundBySearchShowsItsTitleInTheEventList()
        {
            WithMain(main =>
            {
                string subject = "Dentist " + Guid.NewGuid().ToString("N");
                Appointment appointment = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
                appointment.Owner = main.CreateNewCalendar("Events " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                appointment.Subject = subject;
                appointment.Tag = new SerializableEventData(new EventData { UID = Guid.NewGuid().ToString() });
                main.CalendarInfo.Appointments.Add(appointment);
                ControlEventList list = main.EventListView.ListView;

                list.SetListOptions("All dates");
                list.RefreshEventSearchResults(subject, "Any text field");

                List<UltraGridRow> rows = new List<UltraGridRow>();
                Call(list, "GetEventRows", Field<UltraGrid>(list, "ultraGridEvents").Rows, rows);
                UltraGridRow row = RowOf(rows, appointment);
                Assert.NotNull(row);
                Assert.Equal(subject, row.GetCellValue("Title"));
            });
        }

        private static Appointment AddTask(FormMain main, string subject)
        {
            Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
            Appointment task = new Appointment(DateTime.Today, DateTime.Today);
            task.Owner = calendar;
            task.Subject = subject;
            task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString() });
            main.CalendarInfo.Appointments.Add(task);
            return task;
        }

        private static List<UltraGridRow> TaskRows(ControlTaskList list)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            Call(list, "GetTaskRows", Field<UltraGrid>(list, "ultraGridTasks").Rows, rows);
            return rows;
        }

        private static UltraGridRow RowOf(List<UltraGridRow> rows, Appointment item)
        {
            return rows.FirstOrDefault(r => r.GetCellValue("Object") == item);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Calls a private method that fills a list passed by reference.
        /// </summary>
        private static void Call(object target, string name, RowsCollection rows, List<UltraGridRow> result)
        {
            object[] args = { rows, result };
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Runs a test on a new main window that is the program's main window meanwhile.
        /// </summary>
        private static void WithMain(Action<FormMain> test)
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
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

        /// <summary>
        /// Answers the first of the program's message boxes that shows with a result.
        /// </summary>
        private sealed class MessageBoxAnswer : IDisposable
        {
            private readonly Timer m_timer = new Timer { Interval = 50 };

            public MessageBoxAnswer(DialogResult answer)
            {
                m_timer.Tick += delegate
                {
                    FormMessageBox box = Application.OpenForms.OfType<FormMessageBox>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        m_timer.Stop();
                        Answered = true;
                        box.DialogResult = answer;
                    }
                };
                m_timer.Start();
            }

            /// <summary>Gets whether a box showed and was answered.</summary>
            public bool Answered { get; private set; }

            public void Dispose()
            {
                m_timer.Dispose();
            }
        }
    }
}
