/*
 * Checks that a left click on the event list's Title header sorts the rows by title straight away,
 * and that a second click reverses the order. The test adds three events to a new calendar on
 * consecutive days, in an order that is not alphabetical, and shows the event list over all dates.
 * It then clicks the header by passing a mouse down and a click to the grid's root UI element at a
 * point inside the header. shown reads back the titles of just these three events in row order and
 * arrow reads the header's sort indicator, so each click is checked on both.
 */
using System;
using System.Drawing;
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
    /// A left click on a list's column header sorts the rows by that column at once.
    /// </summary>
    public class ListsSortTests
    {
        /// <summary>
        /// Switches to English before each test instance, because texts passed below, such as
        /// "Event List" and "All dates", are English.
        /// </summary>
        public ListsSortTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void FirstClickOnTheEventListsTitleHeaderSortsByTitleAndTheSecondTurnsItRound()
        {
            TrayTests.WithMain(main =>
            {
                // A new events calendar with a GUID name holds only this test's events.
                Owner calendar = main.CreateNewCalendar("Sort " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // Three events whose date order is not their title order.
                    string id = Guid.NewGuid().ToString("N");
                    // The index Select passes gives days 0, 1 and 2, so Zebra falls tomorrow,
                    // Apple the day after and Mango the day after that, each from 9 to 10. The
                    // date order is therefore Zebra, Apple, Mango, while the title order is Apple,
                    // Mango, Zebra.
                    Appointment[] events = new[] { "Zebra", "Apple", "Mango" }.Select((title, day) =>
                    {
                        Appointment appointment = new Appointment(DateTime.Today.AddDays(day + 1).AddHours(9), DateTime.Today.AddDays(day + 1).AddHours(10));
                        appointment.Owner = calendar;
                        appointment.Subject = title + " " + id;
                        appointment.Tag = new SerializableEventData(new EventData { UID = Guid.NewGuid().ToString() });
                        main.CalendarInfo.Appointments.Add(appointment);
                        return appointment;
                    }).ToArray();
                    main.Show();
                    typeof(FormMain).GetMethod("ProcessListToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { "Event List" });
                    // "All dates" makes the list include events on any day, so the three future
                    // events are listed.
                    main.EventListView.ListView.SetListOptions("All dates");
                    UltraGrid grid = TrayTests.Field<UltraGrid>(main.EventListView.ListView, "ultraGridEvents");
                    // Keeps only the rows whose Object is one of the three events, so other events
                    // cannot disturb the order, and returns each subject's first word: "Apple " +
                    // id gives "Apple".
                    Func<string[]> shown = () => grid.Rows.Select(r => r.GetCellValue("Object")).OfType<Appointment>().Where(events.Contains).Select(a => a.Subject.Split(' ')[0]).ToArray();
                    // The arrow the Title header draws.
                    Func<object> arrow = () => typeof(UltraGridColumn).GetProperty("SortIndicator", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid.Rows.Band.Columns["Title"]);
                    // The list may fill after a delay, so the test waits (with a limit of 5)
                    // before it asserts any order.
                    Assert.True(TestWait.Until(() => shown().Length == 3, 5));
                    // Before any click the rows are in date order, which differs from title order,
                    // so a click that sorted nothing would fail the next check.
                    Assert.Equal(new[] { "Zebra", "Apple", "Mango" }, shown());
                    Action clickTitle = () =>
                    {
                        // Refresh paints the grid, so the header's element and its rectangle exist
                        // for the current layout.
                        grid.Refresh();
                        Rectangle header = grid.DisplayLayout.UIElement.GetDescendant(typeof(HeaderUIElement), grid.Rows.Band.Columns["Title"].Header).Rect;
                        Point p = new Point(header.Left + 5, header.Top + 5);
                        // A mouse down and then a click, at a point 5 pixels inside the header,
                        // are processed by the root UI element, the way the grid handles a real
                        // click.
                        grid.DisplayLayout.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                        grid.DisplayLayout.UIElement.ProcessClick(p);
                    };

                    clickTitle();
                    Assert.Equal(SortIndicator.Ascending, arrow());
                    Assert.Equal(new[] { "Apple", "Mango", "Zebra" }, shown());

                    // Clicking the same header a second time must reverse the order, not keep it
                    // and not clear the sort.
                    clickTitle();
                    Assert.Equal(SortIndicator.Descending, arrow());
                    Assert.Equal(new[] { "Zebra", "Mango", "Apple" }, shown());
                }
                finally
                {
                    // The calendar is deleted in finally, so the cleanup runs even when an
                    // assertion fails.
                    main.DeleteCalendar(calendar, false, false);
                }
            });
        }
    }
}
