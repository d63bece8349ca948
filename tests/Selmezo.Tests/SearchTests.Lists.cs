using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The search box on the toolbar of the item lists.</summary>
    public partial class SearchTests
    {
        [Fact]
        public void TaskListSearchBox_EnterShowsAResultsTabWithTheMatchesAndTheListKeepsDrawing()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    string word = Guid.NewGuid().ToString("N");
                    Appointment milk = AddTask(main, calendar, "Buy milk " + word, "nothing");
                    Appointment other = AddTask(main, calendar, "Other", "nothing");
                    main.Show();
                    FindMenuItem(main, "Task List").PerformClick();
                    Application.DoEvents();
                    // The user types the word in the list's search box and presses Enter: the grid takes the focus
                    // while the results tab comes (Mono threw painting the tab strip and the window went black).
                    ControlTaskList list = main.TaskListView.ListView;
                    UltraComboEditor box = Field<UltraComboEditor>(list, "ultraComboEditorTextSearchTasks");
                    box.Focus();
                    box.Text = word;
                    list.ActiveControl = Field<UltraGrid>(list, "ultraGridTasks");
                    Application.DoEvents();

                    Assert.Equal(word, Field<UltraTabStripControl>(list, "ultraTabStripControlSearchResultsTasks").SelectedTab.Text);
                    Assert.Contains(milk, Objects(list, "ultraGridTasks", "GetTaskRows"));
                    Assert.DoesNotContain(other, Objects(list, "ultraGridTasks", "GetTaskRows"));
                }
                finally
                {
                    // The calendar of this test goes with its tasks, so that later tests of the run find none.
                    main.DeleteCalendar(calendar, false, false);
                }
            });
        }
    }
}
