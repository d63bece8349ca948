/*
 * Tests the main window's calendar views. Most tests build a FormMain, show it and run its private
 * View menu handler by reflection. They then search the active MDI child's control tree for the
 * view control. Before reading any rectangle, layout checks force the schedule controls to build
 * their UI elements with VerifyChildElements, and one test reads drawn pixels. Every test hides
 * the form in a finally block and removes what it added or restores what it changed. This keeps
 * the calendar data and the static program settings as they were for the next test.
 */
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
        /// <summary>
        /// Walks the UI element tree depth first and adds each element before its children, so
        /// matches come in tree order; a T nested inside another T is collected too.
        /// </summary>
        private static void Collect<T>(UIElement element, List<T> found) where T : UIElement
        {
            if (element is T)
                found.Add((T)element);
            foreach (UIElement child in element.ChildElements)
                Collect(child, found);
        }

        /// <summary>
        /// Depth-first search of the control tree that checks a control before going into it and
        /// returns the first match; it returns null when nothing below the parent is a T.
        /// </summary>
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
            // The handler is private, so it is looked up by name with instance and non-public
            // flags; a null result fails the assertion below instead of throwing on Invoke.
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
                // The appointment goes into the form's own calendar info, which the view shares,
                // so the view has to show it without any further wiring.
                Appointment appointment = form.CalendarInfo.Appointments.Add(day.AddHours(9), day.AddHours(10), "Views test " + Guid.NewGuid().ToString("N"));
                try
                {
                    form.Show();
                    ClickViewCommand(form, "Month View");

                    Form active = form.ActiveMdiChild;
                    Assert.NotNull(active);
                    UltraMonthViewSingle monthView = FindControl<UltraMonthViewSingle>(active);
                    Assert.NotNull(monthView);
                    // Same requires the very instance, not an equal copy: the view must draw the
                    // form's calendar info.
                    Assert.Same(form.CalendarInfo, monthView.CalendarInfo);

                    // Elements are built on demand, so they are forced now; otherwise the
                    // appointment's element might not be in the tree yet.
                    monthView.UIElement.VerifyChildElements(true);
                    List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement> shown = new List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>();
                    Collect(monthView.UIElement, shown);
                    // Matches by the element's Appointment context, compared by reference with the
                    // added appointment.
                    Assert.Contains(shown, e => e.GetContext(typeof(Appointment)) == appointment);
                }
                finally
                {
                    // Removing in finally keeps the appointment out of later tests even when an
                    // assertion above fails.
                    form.CalendarInfo.Appointments.Remove(appointment);
                    form.Hide();
                }
            }
        }

        [Fact]
        public void GoToDate_MovesTheMonthViewToTheDate()
        {
            // Five months ahead, so the month view has to scroll away from the current month to
            // show it.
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
                    // The visible range runs from the first visible day through VisibleWeeks * 7 -
                    // 1 days on, with both ends included; with 6 weeks, that is the first day plus
                    // 41.
                    Assert.InRange(date, first, first.AddDays(monthView.VisibleWeeks * 7 - 1));

                    // Going back to today checks that the view can move back as well as forward.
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
                    // The year view's inner control must share the form's calendar info, not hold
                    // its own.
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
            // Built without a form, so only the control's own rule about its first month is under
            // test.
            using (ControlYearView yearView = new ControlYearView())
            {
                UltraCalendarInfo info = new UltraCalendarInfo();
                yearView.YearViewControl.CalendarInfo = info;
                // January is accepted as a starting month.
                yearView.YearViewControl.FirstMonth = info.GetMonth(1, 2025);
                Assert.Equal(1, yearView.YearViewControl.FirstMonth.MonthNumber);

                // A scroll to March is refused: the view stays on January of the same year.
                yearView.YearViewControl.FirstMonth = info.GetMonth(3, 2025);
                Assert.Equal(1, yearView.YearViewControl.FirstMonth.MonthNumber);
                // The year must stay too, so a refused scroll can't jump the view to another year.
                Assert.Equal(2025, yearView.YearViewControl.FirstMonth.Year.YearNumber);

            }
        }
            /// <summary>Shows the main window and lets its Shown handlers run.</summary>
        private static void ShowMain(FormMain form)
        {
            form.Show();
            Application.DoEvents();
        }

        [Fact]
        public void MonthView_KeepsItsScrollBarOnTheRightEdgeBesideTheDays()
        {
            using (FormMain form = new FormMain())
            {
                ShowMain(form);
                try
                {
                    ClickViewCommand(form, "Month View");
                    UltraMonthViewSingle monthView = FindControl<UltraMonthViewSingle>(form.ActiveMdiChild);
                    // Growing and then shrinking forces two relayouts and ends 100 pixels narrower
                    // and 100 shorter than at the start (+300 − 400, +200 − 300), so the scroll
                    // bar has to be placed again.
                    form.Size = new System.Drawing.Size(form.Width + 300, form.Height + 200);
                    form.Size = new System.Drawing.Size(form.Width - 400, form.Height - 300);
                    Application.DoEvents();
                    monthView.UIElement.VerifyChildElements(true);

                    // The scroll bar's right edge must equal the client width, so that it sits
                    // flush on the right.
                    Assert.Equal(monthView.ClientSize.Width, monthView.VerticalScrollBar.Right);
                    // The days' display area must end at or before the scroll bar's left edge, so
                    // no day is covered.
                    Assert.True(monthView.DisplayRectangle.Right <= monthView.VerticalScrollBar.Left, "the scroll bar at " + monthView.VerticalScrollBar.Bounds + " covers the days " + monthView.DisplayRectangle);
                    // The first day's header stands over the first day (it takes in the week number column).
                    UIElement header = monthView.UIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayOfWeekHeaderUIElement));
                    // Takes the first day-of-week header and the first day found in the tree;
                    // equal right edges mean the header lines up with the day under it.
                    Assert.Equal(monthView.UIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement)).Rect.Right, header.Rect.Right);
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void MonthView_DrawsNoStartTimeUnderAnItemsTitle()
        {
            DateTime day = DateTime.Today;
            using (FormMain form = new FormMain())
            {
                // An item without a title: whatever the bar shows besides its colour is the time.
                Appointment appointment = form.CalendarInfo.Appointments.Add(day.AddHours(9), day.AddHours(10), string.Empty);
                try
                {
                    ShowMain(form);
                    // A fixed large size gives the bar room to lay out its content.
                    form.Size = new System.Drawing.Size(1200, 900);
                    ClickViewCommand(form, "Month View");
                    UltraMonthViewSingle monthView = FindControl<UltraMonthViewSingle>(form.ActiveMdiChild);
                    monthView.UIElement.VerifyChildElements(true);
                    UIElement bar = monthView.UIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement), appointment);
                    // The time text element exists in the tree, so the pixel check below proves
                    // the time is not drawn, rather than missing.
                    Assert.NotNull(bar.GetDescendant(typeof(AppointmentTimeTextUIElement)));

                    using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(monthView.Width, monthView.Height))
                    {
                        monthView.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, monthView.Width, monthView.Height));
                        // Shrinking by 2 pixels on each side leaves out the bar's border, so only
                        // its fill is sampled.
                        System.Drawing.Rectangle inside = System.Drawing.Rectangle.Inflate(bar.Rect, -2, -2);
                        HashSet<int> colours = new HashSet<int>();
                        for (int x = inside.Left; x < inside.Right; x++)
                            for (int y = inside.Top; y < inside.Bottom; y++)
                                colours.Add(bitmap.GetPixel(x, y).ToArgb());
                        // One colour means nothing at all is drawn on the fill, the start time
                        // included.
                        Assert.Single(colours);
                    }
                }
                finally
                {
                    form.CalendarInfo.Appointments.Remove(appointment);
                    form.Hide();
                }
            }
        }

        [Fact]
        public void MainWindow_MenuBarSpansTheWholeWidthAboveTheCalendarPane()
        {
            using (FormMain form = new FormMain())
            {
                ShowMain(form);
                try
                {
                    // The top toolbar dock area is a private field, so it is read by reflection.
                    Control menuArea = (Control)typeof(FormMain).GetField("_FormMain_Toolbars_Dock_Area_Top", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.NotNull(menuArea);
                    // A top of zero and the full client width mean the menu bar covers the whole
                    // top edge.
                    Assert.Equal(0, menuArea.Top);
                    Assert.Equal(form.ClientSize.Width, menuArea.Width);
                    Assert.True(form.ControlCalendarItems.Top >= menuArea.Bottom, "the calendar pane starts below the menu bar");
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void WeekViewCommand_ShowsTheDaysOfTheSelectedWeek()
        {
            using (FormMain form = new FormMain())
            {
                ShowMain(form);
                try
                {
                    ClickViewCommand(form, "Week View");
                    Assert.Same(form.WeekView, form.ActiveMdiChild);
                    DateTime first = form.WeekView.FirstDisplayedDate;
                    DateTime last = form.WeekView.LastDisplayedDate;
                    // At least four days between first and last means five or more days are shown.
                    Assert.True((last - first).TotalDays >= 4, "the week view shows " + first.ToShortDateString() + " to " + last.ToShortDateString());
                    Assert.True(form.WeekView.WeekViewCols.VisibleDays.Count >= 5);
                    // The first shown date must lie from six days before today to one day after,
                    // so the week shown holds today or starts just after it.
                    Assert.InRange(first, DateTime.Today.AddDays(-6), DateTime.Today.AddDays(1));
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void DateNavigator_ForwardButtonMovesTheDayViewOneDay()
        {
            using (FormMain form = new FormMain())
            {
                ShowMain(form);
                try
                {
                    ClickViewCommand(form, "Day View");
                    Assert.Same(form.DayView, form.ActiveMdiChild);
                    ControlDateNavigator navigator = FindControl<ControlDateNavigator>(form.DayView);
                    Assert.NotNull(navigator);
                    ToolStripItem forward = null;
                    ToolStripItem back = null;
                    // The buttons may sit on any tool strip under the navigator, so every strip is
                    // searched; if a name repeats, the last one found is kept.
                    foreach (ToolStrip strip in FindAll<ToolStrip>(navigator))
                    {
                        if (strip.Items["Forward"] != null) forward = strip.Items["Forward"];
                        if (strip.Items["Back"] != null) back = strip.Items["Back"];
                    }
                    Assert.True(forward != null && back != null, "the date navigator shows its back and forward buttons");

                    DateTime before = form.DayView.FirstDisplayedDate;
                    // PerformClick raises the click as a user's would; forward and then back must
                    // return to the starting day.
                    forward.PerformClick();
                    Assert.Equal(before.AddDays(1), form.DayView.FirstDisplayedDate);
                    back.PerformClick();
                    Assert.Equal(before, form.DayView.FirstDisplayedDate);
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void DesktopCalendarCommands_ShowTheMiniModeAndItsFullButtonTheFullWindow()
        {
            using (FormMain form = new FormMain())
            {
                ShowMain(form);
                try
                {
                    ClickViewCommand(form, "Mini Desktop Calendar");
                    Assert.True(form.MiniDesktopCalendar.Visible, "the mini desktop calendar is shown");

                    // The Full button is a private field of the mini form, so it is read by
                    // reflection.
                    FieldInfo field = typeof(FormDesktopCalendarMini).GetField("ultraButtonFull", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.NotNull(field);
                    // The full button shows on the mini calendar; a click of it (as the user's).
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(field.GetValue(form.MiniDesktopCalendar), new object[] { EventArgs.Empty });
                    Assert.True(form.DesktopCalendar.Visible, "the full desktop calendar is shown");
                    Assert.False(form.MiniDesktopCalendar.Visible, "the mini desktop calendar is hidden");
                }
                finally
                {
                    // Both desktop calendar windows are hidden along with the main form, whichever
                    // one the test left showing.
                    form.DesktopCalendar.Hide();
                    form.MiniDesktopCalendar.Hide();
                    form.Hide();
                }
            }
        }

        [Fact]
        public void MonthViewNewEventDialog_AsksForANewAppointmentOnTheActiveDay()
        {
            // The month view is built on its own with a fresh calendar info, so no form and no
            // stored appointments are involved.
            using (UltraMonthViewSingle monthView = new UltraMonthViewSingle())
            {
                UltraCalendarInfo info = new UltraCalendarInfo();
                monthView.CalendarInfo = info;
                DateTime day = DateTime.Today.AddDays(3);
                // The active day is three days ahead of today, so a matching date must come from
                // the active day and not from today.
                info.ActiveDay = info.GetDay(day, true);
                DisplayAppointmentDialogEventArgs asked = null;
                // The handler records the event args and cancels, so no dialog opens and no
                // appointment is saved.
                info.BeforeDisplayAppointmentDialog += (sender, e) => { asked = e; e.Cancel = true; };

                // What a double click on a day of the month view runs.
                MethodInfo display = typeof(UltraMonthViewSingle).GetMethod("DisplayAppointmentDialog", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                Assert.NotNull(display);
                display.Invoke(monthView, null);

                Assert.NotNull(asked);
                Assert.False(asked.IsExistingAppointment);
                Assert.Equal(day.Date, asked.Appointment.StartDateTime.Date);
                // An empty collection shows that the cancel kept the proposed appointment out.
                Assert.Empty(info.Appointments);
            }
        }

        [Fact]
        public void MonthView_WithWeekNumbersShownDrawsEachWeeksNumberByTheCalendarsFirstDayOfWeek()
        {
            // The settings are static and shared with other tests, so they are saved here and put
            // back in finally.
            bool showWeekNumbers = ProgramSettings.ShowWeekNumbers;
            bool showWeekHeader = ProgramSettings.ShowWeekHeader;
            using (FormMain form = new FormMain())
            {
                FirstDayOfWeek firstDay = form.CalendarInfo.FirstDayOfWeek;
                try
                {
                    ProgramSettings.ShowWeekNumbers = true;
                    ProgramSettings.ShowWeekHeader = false;
                    // A Monday start matches the Monday and FirstDay rule used for the expected
                    // numbers below.
                    form.CalendarInfo.FirstDayOfWeek = FirstDayOfWeek.Monday;
                    form.Show();
                    ClickViewCommand(form, "Month View");
                    UltraMonthViewSingle monthView = FindControl<UltraMonthViewSingle>(form.ActiveMdiChild);
                    ((FormMonthView)form.ActiveMdiChild).UpdateWeekHeader();
                    monthView.UIElement.VerifyChildElements(true);

                    List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekNumberUIElement> headers = new List<Infragistics.Win.UltraWinSchedule.MonthViewSingle.WeekNumberUIElement>();
                    Collect(monthView.UIElement, headers);
                    // There must be exactly one week number element for each visible week.
                    Assert.Equal(monthView.VisibleWeeks, headers.Count);
                    for (int i = 0; i < headers.Count; i++)
                    {
                        List<TextUIElement> texts = new List<TextUIElement>();
                        Collect(headers[i], texts);
                        Assert.Single(texts);
                        // Week i begins 7 * i days after the first visible day, so for i = 2 the
                        // number is taken from the day 14 days on, using the current culture's
                        // calendar.
                        int expected = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                            monthView.FirstVisibleDay.Date.AddDays(7 * i), System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);
                        Assert.Equal(expected.ToString(), texts[0].Text);
                        // The number is drawn only inside the text element's rectangle.
                        Assert.True(headers[i].Rect.Contains(texts[0].Rect) && texts[0].Rect.Width > 0 && texts[0].Rect.Height > 0, "week number " + expected + " has no room: " + texts[0].Rect);
                    }
                }
                finally
                {
                    // Restores the first day of the week and both settings, even when an assertion
                    // failed.
                    form.CalendarInfo.FirstDayOfWeek = firstDay;
                    ProgramSettings.ShowWeekNumbers = showWeekNumbers;
                    ProgramSettings.ShowWeekHeader = showWeekHeader;
                    form.Hide();
                }
            }
        }

        /// <summary>
        /// Unlike FindControl, this collects every match in the tree, each parent before its
        /// descendants, and returns an empty list when none is found.
        /// </summary>
        internal static List<T> FindAll<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    found.Add((T)child);
                found.AddRange(FindAll<T>(child));
            }
            return found;
        }
    }
}
