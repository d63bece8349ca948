/*
 * Checks screens that have been seen broken when drawn under Xvfb, using the real main window or a
 * bare year view. Private controls are reached with the reflection helper Field, UI element trees
 * are walked with Collect, and WaitFor pumps messages until grids fill. Each test adds its own
 * uniquely named data inside try and removes it in finally, because the main window's calendar
 * data outlives the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Screens seen broken under Xvfb: the year view draws each month's days and a click selects a
    /// day; the contact, event and task lists show what was saved; the status bar counts the items;
    /// the details pane shows the page text where the runtime has no web engine.
    /// </summary>
    public class ViewsScreensTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a renamed field shows up here as a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Walks the element tree depth-first, adding each parent before its children, so results
        /// follow layout order.
        /// </summary>
        private static void Collect<T>(UIElement element, List<T> found) where T : UIElement
        {
            if (element is T)
                found.Add((T)element);
            foreach (UIElement child in element.ChildElements)
                Collect(child, found);
        }

        /// <summary>Lets the window's timers and messages run for up to the given time, until the condition holds.</summary>
        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            // Each pass pumps pending messages with DoEvents so timers and deferred updates can
            // run, then sleeps 50 ms. The condition is checked once more after the loop, so a
            // change that arrives right at the deadline still counts.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// == on object compares references, so the grid row must hold the very same instance that
        /// was added.
        /// </summary>
        private static bool GridHolds(UltraGridBase grid, string key, object item)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (UltraGridRow row in grid.Rows)
                rows.Add(row);
            return rows.Exists(r => r.GetCellValue(key) == item);
        }

        private static ControlYearView MakeYearView(UltraCalendarInfo info)
        {
            ControlYearView yearView = new ControlYearView();
            yearView.YearViewControl.CalendarInfo = info;
            // Starting at January 2025 makes the year view show every month of 2025, and the
            // forced layout builds the elements before the tests walk them.
            yearView.YearViewControl.FirstMonth = info.GetMonth(1, 2025);
            yearView.YearViewControl.UIElement.VerifyChildElements(true);
            return yearView;
        }

        [Fact]
        public void YearView_EachMonthAreaHoldsADayElementForEachDayOfItsMonth()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            using (ControlYearView yearView = MakeYearView(info))
            {
                List<MonthAreaUIElement> months = new List<MonthAreaUIElement>();
                Collect(yearView.YearViewControl.UIElement, months);
                Assert.Equal(12, months.Count);
                for (int m = 0; m < 12; m++)
                {
                    Month month = (Month)months[m].GetContext(typeof(Month));
                    Assert.Equal(m + 1, month.MonthNumber);
                    List<DayUIElement> days = new List<DayUIElement>();
                    Collect(months[m], days);
                    // A month area can also hold days of neighbouring months, so only the days of
                    // its own month are kept; March, for example, must give 31.
                    List<DayUIElement> own = days.FindAll(d => d.Day.Date.Month == m + 1);
                    Assert.Equal(DateTime.DaysInMonth(2025, m + 1), own.Count);
                    // Every day of the month must be drawn inside its own month's rectangle.
                    Assert.All(own, d => Assert.True(months[m].Rect.Contains(d.Rect)));
                }
            }
        }

        [Fact]
        public void YearView_ClickOnADaySelectsItInTheCalendarAndShowsItInBoldWithAnAppointment()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            info.Appointments.Add(new DateTime(2025, 3, 14, 9, 0, 0), new DateTime(2025, 3, 14, 10, 0, 0), "Dentist");
            using (ControlYearView yearView = MakeYearView(info))
            {
                List<DayUIElement> days = new List<DayUIElement>();
                Collect(yearView.YearViewControl.UIElement, days);
                DayUIElement march14 = days.Find(d => d.Day.Date == new DateTime(2025, 3, 14));
                Rectangle r = march14.Rect;
                // OnMouseDown is protected, so it is invoked through reflection with a left click
                // at the centre of the 14 March cell.
                MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                onMouseDown.Invoke(yearView.YearViewControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });

                Assert.Equal(new DateTime(2025, 3, 14), info.ActiveDay.Date);
                Assert.True(info.GetDay(new DateTime(2025, 3, 14), true).Selected);
                Assert.False(info.GetDay(new DateTime(2025, 3, 13), true).Selected);
                // The appointment on 14 March is what puts the date in BoldedDates.
                Assert.Contains(new DateTime(2025, 3, 14), yearView.YearViewControl.BoldedDates);
            }
        }

        [Fact]
        public void ContactList_ShowsASavedContactInItsGrid()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                ContactData contact = new ContactData();
                // A GUID in FileAs keeps the contact from matching any contact that is already
                // saved.
                contact.FileAs = "Screens test " + Guid.NewGuid().ToString("N");
                contact.FirstName = "Ann";
                form.Contacts.AddContact(contact);
                try
                {
                    UltraGridBase grid = (UltraGridBase)Field(form.ContactListView.ListViewContacts, "ultraGridContacts");
                    Assert.True(GridHolds(grid, "ContactData", contact));
                    // The grid sits on the (only) page of its tab strip, so it is shown.
                    Assert.IsAssignableFrom<TabPage>(grid.Parent);
                    Assert.True(((TabControl)grid.Parent.Parent).TabPages.Contains((TabPage)grid.Parent));
                }
                finally
                {
                    // The contact is removed even when an assertion fails, so it does not stay in
                    // the saved contacts.
                    form.Contacts.RemoveContact(contact);
                }
            }
        }

        [Fact]
        public void EventAndTaskLists_ShowAnAddedEventAndTask_AndTheStatusBarCountsThem()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                // "All dates" lets the added items show up in the lists whatever today's date is.
                form.EventListView.ListView.SetListOptions("All dates");
                form.TaskListView.ListView.SetListOptions("All dates");
                ToolStripItem status = (ToolStripItem)Field(form, "toolStripStatusLabelStatus");
                Func<int[]> counts = () =>
                {
                    // The status text must end in three counts separated by " / "; for example
                    // "... 4 / 2 / 7" gives [4, 2, 7].
                    Match m = Regex.Match(status.Text, @"(\d+) / (\d+) / (\d+)$");
                    Assert.True(m.Success, status.Text);
                    return new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value) };
                };
                form.UpdateStatusBar();
                int[] before = counts();

                Appointment appointment = form.CreateNewEvent(null);
                appointment.Subject = "Screens test event";
                // The task needs a task calendar as its owner and a SerializableTaskData tag for
                // the task list to treat it as a task.
                Owner taskCalendar = form.CreateNewTaskCalendar("Screens test tasks", null, false, false, false);
                TaskData taskData = new TaskData();
                taskData.UID = Guid.NewGuid().ToString();
                Appointment task = new Appointment(DateTime.Today, DateTime.Today.AddHours(1));
                task.Subject = "Screens test task";
                task.Tag = new SerializableTaskData(taskData);
                task.Owner = taskCalendar;
                try
                {
                    form.CalendarInfo.Appointments.Add(appointment);
                    form.CalendarInfo.Appointments.Add(task);
                    // The counts are read again without calling UpdateStatusBar, so the status bar
                    // itself must react to the added appointments.
                    int[] after = counts();
                    Assert.Equal(before[0] + 1, after[0]);
                    Assert.Equal(before[1] + 1, after[1]);

                    UltraGridBase events = (UltraGridBase)Field(form.EventListView.ListView, "ultraGridEvents");
                    UltraGridBase tasks = (UltraGridBase)Field(form.TaskListView.ListView, "ultraGridTasks");
                    // The grids may fill only after pending messages run, so the test waits up to
                    // four seconds for both.
                    Assert.True(WaitFor(() => GridHolds(events, "Object", appointment) && GridHolds(tasks, "Object", task), 4000));
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                    form.CalendarInfo.Appointments.Remove(task);
                    // The task calendar is removed after its task, so no appointment is left
                    // pointing at it.
                    form.CalendarInfo.Owners.Remove(taskCalendar);
                }
                // Once both items are removed, the first count must be back to its earlier value.
                Assert.Equal(before[0], counts()[0]);
            }
        }

        [Fact]
        public void DetailsPane_ShowsTheDayWithItsEvent_AsTextWhereTheRuntimeHasNoWebEngine()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                Appointment appointment = form.CreateNewEvent(null);
                appointment.Subject = "Screens details " + Guid.NewGuid().ToString("N");
                appointment.StartDateTime = DateTime.Today.AddHours(12);
                appointment.EndDateTime = DateTime.Today.AddHours(13);
                form.CalendarInfo.Appointments.Add(appointment);
                try
                {
                    // Setting today as the current object and forcing a refresh makes the pane
                    // build the day's details, including the new event.
                    form.DetailsPane.CurrentObject = DateTime.Today;
                    form.DetailsPane.ForceRefreshDetails();
                    ControlWebBrowser browser = form.DetailsPane.WebBrowser;
                    Assert.Contains(appointment.Subject, browser.DocumentText);
                    // Only on Mono with no document loaded, the pane must show a TextBox holding
                    // the subject as plain text without any markup.
                    if (Type.GetType("Mono.Runtime") != null && browser.Document == null)
                    {
                        TextBox text = null;
                        foreach (Control child in browser.Controls)
                            if (child is TextBox)
                                text = (TextBox)child;
                        Assert.NotNull(text);
                        Assert.Contains(appointment.Subject, text.Text);
                        Assert.DoesNotContain("<", text.Text);
                    }
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                }
            }
        }
    }
}
