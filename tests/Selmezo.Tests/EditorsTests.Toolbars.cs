/*
 * Opens the task list through the main window's own list-tool handler and checks that the
 * date-range and search combo boxes are live, visible children of a `ToolStrip`. They are checked
 * again after a search, which shows its results on a tab of its own. The shared statics are
 * restored in `finally`.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The controls the list windows' toolbars host, as the main window shows them.
    /// </summary>
    public partial class EditorsTests
    {
        [Fact]
        public void TaskList_ToolbarShowsLiveDateRangeAndSearchBoxes()
        {
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            using (FormMain form = new FormMain())
            {
                Utilities.MainForm = form;
                try
                {
                    form.Show();
                    // The handler is private, so it is invoked by reflection with the tool key
                    // "Task List", as a click would pass it.
                    typeof(FormMain).GetMethod("ProcessListToolClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { "Task List" });
                    // Processes pending window messages so that the list is laid out before its
                    // boxes are checked.
                    Application.DoEvents();

                    // The boxes stay on the toolbar when a search shows its results on a tab of its own.
                    for (int pass = 0; pass < 2; pass++)
                    {
                        foreach (string name in new[] { "ultraComboEditorShowRange", "ultraComboEditorTextSearchTasks" })
                        {
                            Control box = (Control)typeof(ControlTaskList).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.TaskListView.ListView);
                            Assert.False(box.IsDisposed, name);
                            Assert.True(box.Visible, name);
                            Assert.IsAssignableFrom<ToolStrip>(box.Parent);
                        }
                        // Pass 0 checks the boxes right after opening; the search then runs, so
                        // pass 1 checks them with search results showing. The search made on the
                        // last pass isn't checked again.
                        form.TaskListView.ListView.SearchTasks("milk", "Any text field");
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
}
