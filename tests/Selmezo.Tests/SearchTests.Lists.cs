/*
 * Drives the search boxes of the task and event lists in a shown main window and checks which
 * items the lists' grids hold afterwards. Each test makes a calendar with a unique name and a
 * unique search word, and adds its items through AddTask or AddEvent. The calendar is deleted in
 * finally so later tests start without its items. The search is set off by moving focus from the
 * box to the grid. Waits pump messages with Application.DoEvents until the expected row appears or
 * ten seconds pass.
 */
using System;
using System.Linq;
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
                    // A GUID word can occur in no other item, so only the task made for it can
                    // match.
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

                    // The results tab takes the search word as its caption.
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

        [Fact]
        public void AnOccurrenceDeletedFromItsSeriesLeavesTheEventListAndTheSearchOnAllDates()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewCalendar("Series " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    string word = Guid.NewGuid().ToString("N");
                    Appointment root = AddEvent(main, calendar, "Stand-up " + word);
                    // A weekly pattern on today's weekday puts an occurrence seven days on, which
                    // the lookup below needs.
                    root.Recurrence = new AppointmentRecurrence();
                    root.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                    root.Recurrence.PatternDaysOfWeek = Utilities.StringToRecurrencePatternDaysOfWeek(DateTime.Today.DayOfWeek.ToString());
                    // The user deletes next week's stand-up, this occurrence only.
                    DateTime day = DateTime.Today.AddDays(7);
                    // Filtered on this calendar, Single fails unless exactly one occurrence of the
                    // series falls on that day.
                    Appointment occurrence = main.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)).Cast<Appointment>().Single(a => a.Owner == calendar);
                    // Wait blocks until the deletion has finished, so the list is refreshed only
                    // after the occurrence is gone.
                    main.DeleteEvents(new[] { occurrence }, false, false).Wait();

                    ControlEventList list = main.EventListView.ListView;
                    // All dates lets the list reach beyond its default range, and the loop then
                    // waits up to ten seconds for the refresh to show the series.
                    list.SetListOptions("All dates");
                    list.ForceRefreshEventList(true, true);
                    for (DateTime until = DateTime.Now.AddSeconds(10); !Objects(list, "ultraGridEvents", "GetEventRows").Contains(root) && DateTime.Now < until; )
                        Application.DoEvents();
                    Assert.Contains(root, Objects(list, "ultraGridEvents", "GetEventRows"));
                    // No row may be an appointment marked IsRemoved, such as the deleted
                    // occurrence.
                    Assert.DoesNotContain(Objects(list, "ultraGridEvents", "GetEventRows"), o => ((Appointment)o).IsRemoved);

                    // The same checks are repeated after a search over any text field of events,
                    // which refills the same grid.
                    main.Search(word, "Any text field", "Events");
                    Assert.Contains(root, Objects(list, "ultraGridEvents", "GetEventRows"));
                    Assert.DoesNotContain(Objects(list, "ultraGridEvents", "GetEventRows"), o => ((Appointment)o).IsRemoved);
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            });
        }

        [Fact]
        public void EventListSearchBox_ClearButtonShowsTheWholeListAgain()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewCalendar("Search " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    string word = Guid.NewGuid().ToString("N");
                    Appointment match = AddEvent(main, calendar, "Stand " + word);
                    Appointment other = AddEvent(main, calendar, "Lunch");
                    main.Show();
                    FindMenuItem(main, "Event List").PerformClick();
                    Application.DoEvents();
                    // The user types the word in the list's search box and presses Enter: one row.
                    ControlEventList list = main.EventListView.ListView;
                    UltraComboEditor box = Field<UltraComboEditor>(list, "ultraComboEditorTextSearchEvents");
                    box.Focus();
                    box.Text = word;
                    list.ActiveControl = Field<UltraGrid>(list, "ultraGridEvents");
                    Application.DoEvents();
                    Assert.DoesNotContain(other, Objects(list, "ultraGridEvents", "GetEventRows"));

                    // The search box's button (which takes the focus) clears the search: the whole list comes back.
                    Button clear = AllControls(box).OfType<Button>().Single(b => b.Tag == box.ButtonsRight[0]);
                    clear.Focus();
                    clear.PerformClick();
                    Assert.Equal(string.Empty, box.Text);
                    // The text empties at once, but the full list may come back later, so the loop
                    // waits up to ten seconds for the unmatched event to return.
                    DateTime until = DateTime.Now.AddSeconds(10);
                    while (!Objects(list, "ultraGridEvents", "GetEventRows").Contains(other) && DateTime.Now < until)
                        Application.DoEvents();
                    Assert.Contains(match, Objects(list, "ultraGridEvents", "GetEventRows"));
                    Assert.Contains(other, Objects(list, "ultraGridEvents", "GetEventRows"));
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            });
        }
    }
}
