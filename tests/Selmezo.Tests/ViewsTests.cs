using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window's calendar views: its View menu handler brings a view to the front, and
    /// the view shows the calendar's appointments; the year view keeps to whole years.
    /// </summary>
    public class ViewsTests
    {
        private static void Collect<T>(UIElement element, List<T> found) where T : UIElement
        {
            if (element is T)
                found.Add((T)element);
            foreach (UIElement child in element.ChildElements)
                Collect(child, found);
        }

        private static T FindControl<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    return (T)child;
                T found = FindControl<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Runs the main window's own View menu handler for a command key.</summary>
        private static void ClickViewCommand(FormMain form, string key)
        {
            MethodInfo handler = typeof(FormMain).GetMethod("ProcessViewToolClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True(handler != null, "FormMain has no view switching (FormMain.Views.cs is not built)");
            handler.Invoke(form, new object[] { key });
        }

        [Fact]
        public void MonthViewCommand_ShowsTheMonthViewWithAnAppointmentOfTheCalendar()
        {
            DateTime day = DateTime.Today;
            using (FormMain form = new FormMain())
            {
                Appointment appointment = form.CalendarInfo.Appointments.Add(day.AddHours(9), day.AddHours(10), "Views test " + Guid.NewGuid().ToString("N"));
                try
                {
                    form.Show();
                    ClickViewCommand(form, "Month View");

                    Form active = form.ActiveMdiChild;
                    Assert.NotNull(active);
                    UltraMonthViewSingle monthView = FindControl<UltraMonthViewSingle>(active);
                    Assert.NotNull(monthView);
                    Assert.Same(form.CalendarInfo, monthView.CalendarInfo);

                    monthView.UIElement.VerifyChildElements(true);
                    List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement> shown = new List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>();
                    Collect(monthView.UIElement, shown);
                    Assert.Contains(shown, e => e.GetContext(typeof(Appointment)) == appointment);
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                    form.Hide();
                }
            }
        }

        [Fact]
        public void GoToDate_MovesTheMonthViewToTheDate()
        {
            DateTime date = DateTime.Today.AddMonths(5);
            using (FormMain form = new FormMain())
            {
                form.Show();
                try
                {
                    ClickViewCommand(form, "Month View");
                    UltraMonthViewSingle monthView = FindControl<UltraMonthViewSingle>(form.ActiveMdiChild);
                    Assert.NotNull(monthView);

                    form.GoToDate(date);
                    DateTime first = monthView.FirstVisibleDay.Date;
                    Assert.InRange(date, first, first.AddDays(monthView.VisibleWeeks * 7 - 1));

                    form.GoToTodayNow();
                    first = monthView.FirstVisibleDay.Date;
                    Assert.InRange(DateTime.Today, first, first.AddDays(monthView.VisibleWeeks * 7 - 1));
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void YearViewCommand_ShowsTheYearViewOnTheCalendar()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                try
                {
                    ClickViewCommand(form, "Year View");

                    Form active = form.ActiveMdiChild;
                    Assert.NotNull(active);
                    ControlYearView yearView = FindControl<ControlYearView>(active);
                    Assert.NotNull(yearView);
                    Assert.Same(form.CalendarInfo, yearView.YearViewControl.CalendarInfo);
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void YearView_RefusesToScrollToAFirstMonthOtherThanJanuary()
        {
            using (ControlYearView yearView = new ControlYearView())
            {
                UltraCalendarInfo info = new UltraCalendarInfo();
                yearView.YearViewControl.CalendarInfo = info;
                yearView.YearViewControl.FirstMonth = info.GetMonth(1, 2025);
                Assert.Equal(1, yearView.YearViewControl.FirstMonth.MonthNumber);

                // A scroll to March is refused: the view stays on January of the same year.
                yearView.YearViewControl.FirstMonth = info.GetMonth(3, 2025);
                Assert.Equal(1, yearView.YearViewControl.FirstMonth.MonthNumber);
                Assert.Equal(2025, yearView.YearViewControl.FirstMonth.Year.YearNumber);

            }
        }
    }
}
