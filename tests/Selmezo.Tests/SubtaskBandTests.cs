/*
 * Builds a real main window with a new task calendar that holds one task and one subtask,
 * refreshes its task list, and inspects the grid behind that list by reflection on private
 * members. The subtask is linked to its task only by the ParentId in its task data. The first test
 * checks that the subtask lands in a child band under its task's row, that no error line is
 * traced, and that once the task is expanded the subtask is drawn directly below it and further
 * right. The second test checks that one held child rows collection follows rows added to and
 * removed from the task's data row. Static state is saved first and put back in finally blocks,
 * and the calendar is always deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;
using Utilities = Pribedex.Applications.Selmezo.Utilities;

namespace Selmezo.Tests
{
    /// <summary>
    /// A task's subtasks in the main window's task list: a child band of the task list's grid,
    /// the subtask's row under its task's row, shown indented below it once the task is expanded.
    /// </summary>
    public class SubtaskBandTests
    {
        [Fact]
        public void SubtaskShowsAsAChildRowOfItsTaskWithoutAnError()
        {
            // ErrorHandler.Silent and Utilities.MainForm are static and shared by every test in
            // the process, so their values are kept here and restored in the outer finally.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            // The listener is added before the window is built, so errors raised while the form
            // loads are recorded too.
            ErrorTrace errors = new ErrorTrace();
            Trace.Listeners.Add(errors);
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    // A name with a new GUID keeps this calendar apart from any other test's, and
                    // the calendar is deleted by reference in the inner finally.
                    Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                    try
                    {
                        Appointment task = AddTask(main, calendar, "Move house", string.Empty);
                        // The subtask's ParentId is the task's UID, which AddTask gave it as a new
                        // GUID.
                        Appointment subtask = AddTask(main, calendar, "Pack the books", Utilities.GetTaskData(task).UID);
                        ControlTaskList list = main.TaskListView.ListView;

                        list.RefreshTaskList(true);

                        // Any line the error handler traced on this thread during the refresh
                        // fails the test here, before the layout is examined.
                        Assert.Empty(errors.Lines);
                        UltraGrid grid = Field<UltraGrid>(list, "ultraGridTasks");
                        // grid.Rows holds only top-level rows, so the task must be among them and
                        // the subtask must not.
                        UltraGridRow taskRow = grid.Rows.FirstOrDefault(r => r.GetCellValue("Object") == task);
                        Assert.NotNull(taskRow);
                        Assert.DoesNotContain(grid.Rows, r => r.GetCellValue("Object") == subtask);
                        // GetTaskRows also walks the nested rows, so the subtask is found here
                        // although it is not at the top level.
                        UltraGridRow subtaskRow = TaskRows(list).FirstOrDefault(r => r.GetCellValue("Object") == subtask);
                        Assert.NotNull(subtaskRow);
                        // bands[0] is the grid's root band; a subtask row in any other band is in
                        // a child band.
                        BandsCollection bands = (BandsCollection)typeof(UltraGridLayout).GetProperty("Bands", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid.DisplayLayout);
                        Assert.NotSame(bands[0], subtaskRow.Band);
                        // Looking the band up by its own key shows that it is a band registered in
                        // this layout.
                        Assert.Same(subtaskRow.Band, bands[subtaskRow.Band.Key]);
                        Assert.Equal("Pack the books", subtaskRow.GetCellValue("Task"));
                        // The parent row, read through reflection, must be the very task row found
                        // above.
                        Assert.Same(taskRow, typeof(UltraGridRow).GetProperty("ParentRow", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(subtaskRow));

                        // shown below its task, indented, once the task is expanded
                        grid.Size = new Size(600, 300);
                        UIElement element = grid.DisplayLayout.UIElement;
                        element.Rect = grid.ClientRectangle;
                        // While the task is collapsed, no element is drawn for its subtask.
                        Assert.Null(element.GetDescendant(typeof(RowUIElement), subtaskRow));
                        taskRow.ExpandAll();
                        UIElement taskElement = element.GetDescendant(typeof(RowUIElement), taskRow);
                        UIElement subtaskElement = element.GetDescendant(typeof(RowUIElement), subtaskRow);
                        Assert.NotNull(subtaskElement);
                        // The rectangles touch: the subtask row starts at the pixel row where the
                        // task row ends, so nothing lies between them.
                        Assert.Equal(taskElement.Rect.Bottom, subtaskElement.Rect.Top);
                        // Indentation is measured on the leftmost cell of each row; the child
                        // band's cells start further right.
                        Assert.True(FirstCellLeft(subtaskElement) > FirstCellLeft(taskElement));
                    }
                    finally
                    {
                        // The deletion is in a finally, so the task and subtask go even when an
                        // assertion failed.
                        main.DeleteCalendar(calendar, false, false);
                    }
                    // Checked again after the deletion, so deleting must raise no traced error
                    // either.
                    Assert.Empty(errors.Lines);
                }
            }
            finally
            {
                // The listener is removed first, so later tests' errors are no longer collected
                // here.
                Trace.Listeners.Remove(errors);
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
            }
        }

        [Fact]
        public void SubtaskRowsFollowTheDataSourceWithoutReadingTheChildBandsAgain()
        {
            // This is the same static state as in the first test, restored in the finally below.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                    try
                    {
                        Appointment task = AddTask(main, calendar, "Move house", string.Empty);
                        AddTask(main, calendar, "Pack the books", Utilities.GetTaskData(task).UID);
                        ControlTaskList list = main.TaskListView.ListView;
                        list.RefreshTaskList(true);
                        UltraGrid grid = Field<UltraGrid>(list, "ultraGridTasks");
                        UltraGridRow taskRow = grid.Rows.First(r => r.GetCellValue("Object") == task);
                        // The task row is expandable because it has a subtask row.
                        Assert.True(taskRow.IsExpandable);
                        // The child bands and the first child band's Rows are reached by
                        // reflection. childRows is read again below but never fetched anew, which
                        // is the point of the test.
                        ChildBandsCollection childBands = (ChildBandsCollection)typeof(UltraGridRow).GetProperty("ChildBands", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(taskRow);
                        RowsCollection childRows = (RowsCollection)typeof(UltraGridChildBand).GetProperty("Rows", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(childBands[0]);
                        // The one child row is the subtask added above.
                        Assert.Equal(1, childRows.Count);

                        // a subtask row added to and deleted from the task's data row shows at once
                        Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow = (Infragistics.Win.UltraWinDataSource.UltraDataRow)taskRow.ListObject;
                        Infragistics.Win.UltraWinDataSource.UltraDataRow added = dataRow.GetChildRows(0).Add();
                        // The held collection now counts two without any refresh, and the new data
                        // row sits after the existing one, at index 1.
                        Assert.Equal(2, childRows.Count);
                        Assert.Same(added, childRows[1].ListObject);
                        dataRow.GetChildRows(0).Remove(added);
                        // Removing the data row drops it from the same collection, back to one.
                        Assert.Equal(1, childRows.Count);
                    }
                    finally
                    {
                        main.DeleteCalendar(calendar, false, false);
                    }
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
            }
        }

        /// <summary>
        /// Creates a task dated today in the given calendar and adds it to the main window's
        /// appointments. Its tag carries task data with a new GUID as UID and the given parent UID;
        /// an empty string makes a top-level task.
        /// </summary>
        internal static Appointment AddTask(FormMain main, Owner calendar, string subject, string parentId)
        {
            Appointment task = new Appointment(DateTime.Today, DateTime.Today);
            task.Owner = calendar;
            task.Subject = subject;
            task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString(), ParentId = parentId });
            main.CalendarInfo.Appointments.Add(task);
            return task;
        }

        /// <summary>
        /// Returns the smallest left edge among the row element's direct cell elements; LINQ Min
        /// throws if the row has no cells.
        /// </summary>
        private static int FirstCellLeft(UIElement rowElement)
        {
            return rowElement.ChildElements.OfType<CellUIElement>().Min(c => c.Rect.Left);
        }

        /// <summary>
        /// Calls the private GetTaskRows with the grid's top-level rows and an empty list, and
        /// returns whatever list args[1] holds after the call.
        /// </summary>
        private static List<UltraGridRow> TaskRows(ControlTaskList list)
        {
            object[] args = { Field<UltraGrid>(list, "ultraGridTasks").Rows, new List<UltraGridRow>() };
            typeof(ControlTaskList).GetMethod("GetTaskRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, args);
            return (List<UltraGridRow>)args[1];
        }

        /// <summary>
        /// Reads a private instance field by name from the object's runtime type; for an unknown
        /// name GetField gives null and the call throws.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Collects the errors the program records (its error handler traces each one) on the test's
        /// own thread, not those of an earlier test's reminder thread.
        /// </summary>
        private sealed class ErrorTrace : TraceListener
        {
            /// <summary>
            /// Only lines passed to WriteLine are recorded, because Write ignores its text.
            /// </summary>
            public readonly List<string> Lines = new List<string>();
            /// <summary>
            /// The thread is fixed when the listener is built, which is the test's own thread.
            /// </summary>
            private readonly int m_thread = System.Threading.Thread.CurrentThread.ManagedThreadId;

            public override void Write(string message)
            {
            }

            public override void WriteLine(string message)
            {
                // A line counts only when it starts with the error handler's "Selmezo: " prefix
                // and arrives on that thread; null and all other trace output are skipped.
                if (message != null && message.StartsWith("Selmezo: ") && System.Threading.Thread.CurrentThread.ManagedThreadId == m_thread)
                    Lines.Add(message);
            }
        }
    }
}
