/*
 * Pins down how the scheduling library behaves when driven directly, with no program window
 * involved. Recurrence tests build a series with AddRecurring and read back the expanded start
 * times with Starts, or ask a bare AppointmentRecurrence for its next date. View tests share one
 * calendar made by InfoWithAppointments, give the control a fixed size, and walk its UI elements
 * with Descendants, which forces layout because these controls are never painted; clicks are
 * located with Center. Other tests cover calendar events, iCalendar export, look resolution, data
 * binding and loading saved looks.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Selmezo.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// Expands every appointment and recurring series in the range into occurrences and keeps
        /// their starts in the order the calendar returns them; the assertions compare whole
        /// sequences, so that order matters.
        /// </summary>
        private static List<DateTime> Starts(UltraCalendarInfo info, DateTime from, DateTime to)
        {
            List<DateTime> starts = new List<DateTime>();
            foreach (Appointment a in info.GetAppointmentsInRange(from, to))
                starts.Add(a.StartDateTime);
            return starts;
        }

        /// <summary>
        /// Adds a one-hour series whose root subject is "Series"; the variance test expects
        /// unedited occurrences to show that subject. The recurrence is set up before the root is
        /// added to the calendar.
        /// </summary>
        private static Appointment AddRecurring(UltraCalendarInfo info, DateTime start, Action<AppointmentRecurrence> setUp)
        {
            Appointment root = new Appointment(start, start.AddHours(1));
            root.Subject = "Series";
            root.Recurrence = new AppointmentRecurrence();
            setUp(root.Recurrence);
            info.Appointments.Add(root);
            return root;
        }

        [Fact]
        public void DailyEveryTwoDaysStopsAfterMaxOccurrences()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            AddRecurring(info, new DateTime(2024, 3, 1, 9, 0, 0), r =>
            {
                r.PatternFrequency = RecurrencePatternFrequency.Daily;
                r.PatternInterval = 2;
                r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
                r.RangeMaxOccurrences = 3;
            });

            Assert.Equal(new[] { new DateTime(2024, 3, 1, 9, 0, 0), new DateTime(2024, 3, 3, 9, 0, 0), new DateTime(2024, 3, 5, 9, 0, 0) },
                Starts(info, new DateTime(2024, 2, 1), new DateTime(2024, 4, 1)));
        }

        [Fact]
        public void WeeklyOnDaysOfWeekUntilEndDate()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            // The first day of the week is set explicitly, so the two-week blocks the interval
            // counts are not tied to the control's default.
            info.FirstDayOfWeek = FirstDayOfWeek.Sunday;
            AddRecurring(info, new DateTime(2024, 3, 4, 10, 0, 0), r =>
            {
                r.PatternFrequency = RecurrencePatternFrequency.Weekly;
                r.PatternInterval = 2;
                r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Thursday;
                r.RangeLimit = RecurrenceRangeLimit.LimitByDate;
                // The end date is inclusive: the Thursday that falls on it is still among the
                // expected starts.
                r.RangeEndDate = new DateTime(2024, 3, 21);
            });

            // Mar 4 (Mon), Mar 7 (Thu); next block two weeks on: Mar 18 (Mon), Mar 21 (Thu).
            Assert.Equal(new[] { new DateTime(2024, 3, 4, 10, 0, 0), new DateTime(2024, 3, 7, 10, 0, 0), new DateTime(2024, 3, 18, 10, 0, 0), new DateTime(2024, 3, 21, 10, 0, 0) },
                Starts(info, new DateTime(2024, 3, 1), new DateTime(2024, 4, 30)));
        }

        [Fact]
        public void MonthlyOnDayOfMonthAndOnSecondTuesday()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            AddRecurring(info, new DateTime(2024, 1, 31, 8, 0, 0), r =>
            {
                r.PatternFrequency = RecurrencePatternFrequency.Monthly;
                r.PatternType = RecurrencePatternType.DayOfMonth;
                // A monthly series pinned to day 31: February has no 31st, so its occurrence falls
                // on the month's last day, the 29th in that leap year.
                r.PatternDayOfMonth = 31;
            });
            Assert.Equal(new[] { new DateTime(2024, 1, 31, 8, 0, 0), new DateTime(2024, 2, 29, 8, 0, 0), new DateTime(2024, 3, 31, 8, 0, 0) },
                Starts(info, new DateTime(2024, 1, 1), new DateTime(2024, 4, 1)));

            // A bare recurrence with no appointment, asked only for its next date, which it
            // returns without a time of day.
            AppointmentRecurrence calculated = new AppointmentRecurrence();
            calculated.RangeStartDate = new DateTime(2024, 1, 1);
            calculated.PatternFrequency = RecurrencePatternFrequency.Monthly;
            calculated.PatternType = RecurrencePatternType.Calculated;
            calculated.PatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.Second;
            calculated.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Tuesday;
            // The month's second Tuesday is the 9th, so asking from the 10th skips to the next
            // month, whose Tuesdays fall on the 6th and the 13th; the answer is the 13th.
            Assert.Equal(new DateTime(2024, 2, 13), calculated.GetDateOfNextOccurrence(new DateTime(2024, 1, 10)));
        }

        [Fact]
        public void YearlyOnLastFridayOfNovember()
        {
            AppointmentRecurrence r = new AppointmentRecurrence();
            r.RangeStartDate = new DateTime(2023, 1, 1);
            r.PatternFrequency = RecurrencePatternFrequency.Yearly;
            r.PatternType = RecurrencePatternType.Calculated;
            r.PatternMonthOfYear = 11;
            r.PatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.Last;
            r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Friday;

            // From the first of the year, November's Fridays are the 3rd, 10th, 17th and 24th, so
            // the last Friday is the 24th.
            Assert.Equal(new DateTime(2023, 11, 24), r.GetDateOfNextOccurrence(new DateTime(2023, 1, 1)));
            // Asking from the day after that occurrence moves to the next year, where November's
            // Fridays end on the 29th.
            Assert.Equal(new DateTime(2024, 11, 29), r.GetDateOfNextOccurrence(new DateTime(2023, 11, 25)));
        }

        [Fact]
        public void RemovedAndChangedOccurrencesBecomeVariances()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment root = AddRecurring(info, new DateTime(2024, 5, 6, 9, 0, 0), r =>
            {
                r.PatternFrequency = RecurrencePatternFrequency.Daily;
                r.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
                r.RangeMaxOccurrences = 3;
            });

            // Occurrences of a series are separate objects, each leading back to the same root
            // through RecurringAppointmentRoot.
            AppointmentsSubsetCollection occurrences = info.GetAppointmentsInRange(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31));
            Assert.Equal(3, occurrences.Count);
            Assert.Same(root, occurrences[1].RecurringAppointmentRoot);

            // The middle occurrence is removed and the last one renamed. Each edit is stored on
            // the root's recurrence as a variance, so there are two variances; the next expansion
            // drops the removed one and keeps the new subject.
            occurrences[1].IsRemoved = true;
            occurrences[2].Subject = "Moved";

            List<string> subjects = new List<string>();
            foreach (Appointment a in info.GetAppointmentsInRange(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31)))
                subjects.Add(a.Subject);
            Assert.Equal(new[] { "Series", "Moved" }, subjects);
            Assert.Equal(2, root.Recurrence.Variances.Count);
        }

        [Fact]
        public void CalendarInfoRaisesAddedAndSelectionEvents()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            List<string> raised = new List<string>();
            // Only added appointments and selection changes are recorded, so the expected list
            // shows exactly which of the three calls raised something.
            info.AfterAppointmentAdded += (s, e) => raised.Add("added " + e.Appointment.Subject);
            // Cancelling the removal of the appointment named "Keep" leaves it in the collection
            // after Remove.
            info.BeforeAppointmentRemoved += (s, e) => e.Cancel = e.Appointment.Subject == "Keep";
            info.AfterSelectedDateRangeChange += (s, e) => raised.Add("selected");

            Appointment keep = info.Appointments.Add(new DateTime(2024, 6, 3, 9, 0, 0), new DateTime(2024, 6, 3, 10, 0, 0), "Keep");
            info.Appointments.Remove(keep);
            // Selecting the 3rd to the 5th raises a single selection event, and the 4th inside
            // that range counts as selected.
            info.SelectedDateRanges.Add(new DateTime(2024, 6, 3), new DateTime(2024, 6, 5), true);

            Assert.Equal(new[] { "added Keep", "selected" }, raised);
            Assert.True(info.Appointments.Contains(keep));
            Assert.Single(info.GetDay(new DateTime(2024, 6, 3), true).Appointments);
            Assert.True(info.GetDay(new DateTime(2024, 6, 4), true).Selected);
        }

        [Fact]
        public void MonthViewShowsDaysWithAppointmentsInBoldAndSelectsDays()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            UltraMonthViewMulti view = new UltraMonthViewMulti();
            // The view reads the shared calendar, so appointments and selections added to the
            // calendar afterwards show up in its bold dates and selection start.
            view.CalendarInfo = info;
            view.FirstMonth = info.GetMonth(new DateTime(2024, 6, 10));

            info.Appointments.Add(new DateTime(2024, 6, 12, 9, 0, 0), new DateTime(2024, 6, 12, 10, 0, 0), "Dentist");
            info.SelectedDateRanges.Add(new DateTime(2024, 6, 20), true);

            Assert.Contains(new DateTime(2024, 6, 12), view.BoldedDates);
            Assert.Equal(new DateTime(2024, 6, 20), view.SelectionStart);
        }

        [Fact]
        public void ExportedICalendarHoldsTheEventAndItsRecurrenceRule()
        {
            Appointment weekly = new Appointment(new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), "Team; review");
            // An all-day event exports its start as a bare date with VALUE=DATE and no time.
            weekly.AllDayEvent = true;
            weekly.Recurrence = new AppointmentRecurrence();
            weekly.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
            weekly.Recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday;
            weekly.Recurrence.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
            weekly.Recurrence.RangeMaxOccurrences = 4;

            string text = UltraCalendarInfo.ExportICalendar(weekly);

            Assert.StartsWith("BEGIN:VCALENDAR", text);
            // iCalendar text escapes a semicolon in a value with a backslash; in the C# literal
            // that backslash is itself escaped.
            Assert.Contains("SUMMARY:Team\\; review", text);
            Assert.Contains("DTSTART;VALUE=DATE:20240304", text);
            // The rule gathers the weekly frequency, Monday as BYDAY and the cap of four
            // occurrences as COUNT.
            Assert.Contains("RRULE:FREQ=WEEKLY;BYDAY=MO;COUNT=4", text);
        }

        [Fact]
        public void CalendarLookWeekOwnLookWinsOverWeekAppearance()
        {
            UltraCalendarLook look = new UltraCalendarLook();
            // Week 10 of the year gets its own look in red, while the general week appearance is
            // blue.
            look.GetWeekLook(10, 2024).Appearance.BackColor = System.Drawing.Color.Red;
            look.WeekAppearance.BackColor = System.Drawing.Color.Blue;

            Infragistics.Win.AppearanceData week10 = new Infragistics.Win.AppearanceData();
            // Only BackColor is asked for, and the flags passed by ref tell the resolver which
            // properties are still to fill.
            Infragistics.Win.AppearancePropFlags props10 = Infragistics.Win.AppearancePropFlags.BackColor;
            look.ResolveWeekAppearance(null, 10, 2024, ref week10, ref props10);
            Infragistics.Win.AppearanceData week11 = new Infragistics.Win.AppearanceData();
            Infragistics.Win.AppearancePropFlags props11 = Infragistics.Win.AppearancePropFlags.BackColor;
            look.ResolveWeekAppearance(null, 11, 2024, ref week11, ref props11);

            // Colours are compared as ARGB values, since Color equality also compares how a colour
            // was named, not just its value. Week 10 keeps its own red; week 11, which has no look
            // of its own, falls back to blue.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), week10.BackColor.ToArgb());
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), week11.BackColor.ToArgb());
        }

        /// <summary>
        /// Collects every element of type T at or under the given element, parent before children.
        /// VerifyChildElements builds and positions the children before they are read; null
        /// children are skipped.
        /// </summary>
        private static List<T> Descendants<T>(Infragistics.Win.UIElement element) where T : Infragistics.Win.UIElement
        {
            List<T> found = new List<T>();
            element.VerifyChildElements(false);
            if (element is T)
                found.Add((T)element);
            if (element.HasChildElements)
                foreach (Infragistics.Win.UIElement child in element.ChildElements)
                    if (child != null)
                        found.AddRange(Descendants<T>(child));
            return found;
        }

        /// <summary>
        /// A calendar whose active day holds a one-day ten-to-eleven "Meeting". A "Trip" runs from
        /// the next day to midday two days after that, so it spans several days, and an event
        /// seventy days on lies outside any month or week shown around the active day.
        /// </summary>
        private static UltraCalendarInfo InfoWithAppointments(DateTime activeDay)
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            info.ActiveDay = info.GetDay(activeDay, true);
            Appointment meeting = new Appointment(activeDay.AddHours(10), activeDay.AddHours(11));
            meeting.Subject = "Meeting";
            info.Appointments.Add(meeting);
            Appointment trip = new Appointment(activeDay.AddDays(1), activeDay.AddDays(3).AddHours(12));
            trip.Subject = "Trip";
            info.Appointments.Add(trip);
            Appointment later = new Appointment(activeDay.AddDays(70), activeDay.AddDays(70).AddHours(1));
            later.Subject = "Not visible";
            info.Appointments.Add(later);
            return info;
        }

        [Fact]
        public void MonthViewShowsTheVisibleAppointmentsThroughItsElements()
        {
            DateTime day = new DateTime(2024, 3, 12);
            using (UltraMonthViewSingle view = new UltraMonthViewSingle())
            {
                view.CalendarInfo = InfoWithAppointments(day);
                view.Size = new System.Drawing.Size(700, 500);
                // The root element takes the control's area and its children are marked dirty, so
                // the next walk lays them out at 700 by 500 without the control being shown.
                view.UIElement.Rect = view.ClientRectangle;
                view.UIElement.DirtyChildElements(false);

                List<string> single = new List<string>();
                foreach (var e in Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement>(view.UIElement))
                    single.Add(e.Appointment.Subject);
                List<string> multi = new List<string>();
                foreach (var e in Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentUIElement>(view.UIElement))
                    multi.Add(e.Appointment.Subject);

                Assert.Equal(new[] { "Meeting" }, single.ToArray());
                Assert.Contains("Trip", multi);
                Assert.DoesNotContain("Not visible", single);
                Assert.DoesNotContain("Not visible", multi);
                // Hit testing at the centre of the first one-day element finds the same
                // appointment that the element holds.
                Assert.Equal("Meeting", view.GetAppointmentFromPoint(Center(Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement>(view.UIElement)[0])).Subject);

                // An appointment added while the view shows reaches it on the next layout.
                Appointment lunch = new Appointment(day.AddDays(-7).AddHours(12), day.AddDays(-7).AddHours(13));
                lunch.Subject = "Lunch";
                // The lunch falls a week before the active day, inside the month already shown;
                // the fresh walk rebuilds the children and picks it up.
                view.CalendarInfo.Appointments.Add(lunch);
                List<string> after = new List<string>();
                foreach (var e in Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement>(view.UIElement))
                    after.Add(e.Appointment.Subject);
                Assert.Contains("Lunch", after);
            }
        }

        [Fact]
        public void WeekViewShowsTheVisibleWeeksAppointmentsThroughItsElements()
        {
            DateTime day = new DateTime(2024, 3, 12);
            using (UltraWeekView view = new UltraWeekView())
            {
                view.CalendarInfo = InfoWithAppointments(day);
                view.Size = new System.Drawing.Size(700, 500);
                view.UIElement.Rect = view.ClientRectangle;
                view.UIElement.DirtyChildElements(false);

                List<DateTime> days = new List<DateTime>();
                foreach (var d in Descendants<Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement>(view.UIElement))
                    days.Add(d.Date);
                List<string> shown = new List<string>();
                // Week view items are found through the month view's AppointmentUIElement type.
                // The multi-day Trip may be drawn as more than one element, so each subject is
                // kept only once.
                foreach (var e in Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement>(view.UIElement))
                    if (!shown.Contains(e.Appointment.Subject))
                        shown.Add(e.Appointment.Subject);

                // The layout shows exactly one week, and it holds the active day.
                Assert.Equal(7, days.Count);
                Assert.Contains(day, days);
                Assert.Contains("Meeting", shown);
                Assert.Contains("Trip", shown);
                Assert.DoesNotContain("Not visible", shown);
            }
        }

        /// <summary>
        /// Exposes the control's protected mouse handlers, so a test can press, move and release
        /// the left button at given points without a real mouse.
        /// </summary>
        private class MouseMonthView : UltraMonthViewSingle
        {
            public void Down(System.Drawing.Point p) { this.OnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, p.X, p.Y, 0)); }
            public void Move(System.Drawing.Point p) { this.OnMouseMove(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, p.X, p.Y, 0)); }
            public void Up(System.Drawing.Point p) { this.OnMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, p.X, p.Y, 0)); }
        }

        [Fact]
        public void MonthViewSelectsAndDragsAnAppointmentToAnotherDay()
        {
            DateTime day = new DateTime(2024, 3, 12);
            using (MouseMonthView view = new MouseMonthView())
            {
                UltraCalendarInfo info = InfoWithAppointments(day);
                view.CalendarInfo = info;
                view.Size = new System.Drawing.Size(700, 500);
                view.UIElement.Rect = view.ClientRectangle;
                view.UIElement.DirtyChildElements(false);
                List<AppointmentDragPhase> phases = new List<AppointmentDragPhase>();
                int drops = 0;
                view.AppointmentsDragging += (s, e) => phases.Add(e.Phase);
                view.AppointmentsDragDrop += (s, e) => drops++;

                var meeting = Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement>(view.UIElement)[0];
                System.Drawing.Point start = Center(meeting);
                // Pressing the button on the meeting's centre selects it.
                view.Down(start);
                Assert.True(meeting.Appointment.Selected);

                // The day one week later, which the test expects to carry the meeting to the 19th.
                var nextDay = Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement>(view.UIElement)
                    .Find(d => d.Date == day.AddDays(7));
                // The drop point is the cell's horizontal middle, three pixels above its bottom
                // edge.
                System.Drawing.Point target = new System.Drawing.Point(nextDay.Rect.X + nextDay.Rect.Width / 2, nextDay.Rect.Bottom - 3);
                view.Move(target);
                view.Up(target);

                // The drop keeps the time and length and moves only the date, by seven days: ten
                // to eleven on the 12th becomes ten to eleven on the 19th.
                Assert.Equal(new DateTime(2024, 3, 19, 10, 0, 0), meeting.Appointment.StartDateTime);
                Assert.Equal(new DateTime(2024, 3, 19, 11, 0, 0), meeting.Appointment.EndDateTime);
                Assert.Contains(AppointmentDragPhase.Beginning, phases);
                Assert.Contains(AppointmentDragPhase.Ending, phases);
                // The drag raised both its beginning and ending phases, and exactly one drop.
                Assert.Equal(1, drops);
            }
        }

        [Fact]
        public void MonthViewInPlaceEditRaisesBeforeAndAfterAppointmentEdit()
        {
            DateTime day = new DateTime(2024, 3, 12);
            using (UltraMonthViewSingle view = new UltraMonthViewSingle())
            {
                view.CalendarInfo = InfoWithAppointments(day);
                view.Size = new System.Drawing.Size(700, 500);
                view.UIElement.Rect = view.ClientRectangle;
                view.UIElement.DirtyChildElements(false);
                Appointment meeting = Descendants<Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement>(view.UIElement)[0].Appointment;
                bool cancel = true;
                int before = 0;
                object oldValue = null;
                // The lambda reads cancel each time it runs, so the first attempt is vetoed and
                // the second, after cancel is set to false, goes through.
                view.BeforeAppointmentEdit += (s, e) => { before++; e.Cancel = cancel; };
                view.AfterAppointmentEdit += (s, e) => oldValue = e.OldValue;

                view.EnterEditModeOnActivity(meeting, null);
                Assert.Equal(1, before);
                Assert.False(view.IsInEditMode);

                cancel = false;
                view.EnterEditModeOnActivity(meeting, null);
                Assert.True(view.IsInEditMode);
                // The in-place editor is a TextBox among the view's child controls; the last one
                // found is used.
                System.Windows.Forms.TextBox box = null;
                foreach (System.Windows.Forms.Control c in view.Controls)
                    if (c is System.Windows.Forms.TextBox)
                        box = (System.Windows.Forms.TextBox)c;
                Assert.Equal("Meeting", box.Text);
                box.Text = "Board meeting";
                // Leaving edit mode commits the new text as the subject, and AfterAppointmentEdit
                // reports the old subject.
                view.ExitEditMode(false, true);

                Assert.False(view.IsInEditMode);
                Assert.Equal("Board meeting", meeting.Subject);
                Assert.Equal("Meeting", oldValue);
            }
        }

        /// <summary>
        /// The middle of an element's rectangle, with integer division rounding down: x 10 and
        /// width 51 give 35.
        /// </summary>
        private static System.Drawing.Point Center(Infragistics.Win.UIElement element)
        {
            System.Drawing.Rectangle r = element.Rect;
            return new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        [Fact]
        public void AnAddedAppointmentHasItsRowWhenAfterAppointmentAddedRunsAndRemovingItThereLeavesNoRow()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Subject", typeof(string));
            table.Columns.Add("Start", typeof(DateTime));
            table.Columns.Add("End", typeof(DateTime));
            UltraCalendarInfo info = new UltraCalendarInfo();
            // Subject, start and end are bound to the table's columns, so each added appointment
            // gets a row.
            info.DataBindingsForAppointments.SetMember(AppointmentPropIds.Subject, "Subject");
            info.DataBindingsForAppointments.SetMember(AppointmentPropIds.Start, "Start");
            info.DataBindingsForAppointments.SetMember(AppointmentPropIds.End, "End");
            info.DataBindingsForAppointments.SetDataBinding(table, null);
            DateTime start = new DateTime(2024, 5, 6, 9, 0, 0);
            // Added before the handler below is attached, so it leaves a row but raises nothing
            // that the test records.
            info.Appointments.Add(start, start.AddHours(1), "Kept");
            List<string> rowsSeen = new List<string>();
            // By the time the handler runs, the new appointment's row already exists, and removing
            // the appointment here also removes that row.
            info.AfterAppointmentAdded += (s, e) =>
            {
                foreach (System.Data.DataRow row in table.Rows)
                    rowsSeen.Add((string)row["Subject"]);
                info.Appointments.Remove(e.Appointment);
            };

            // The handler sees both rows, then removes this appointment, leaving one appointment
            // and one row, both "Kept".
            info.Appointments.Add(start.AddHours(2), start.AddHours(3), "Dropped");

            Assert.Equal(new[] { "Kept", "Dropped" }, rowsSeen);
            Assert.Equal(1, info.Appointments.Count);
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("Kept", table.Rows[0]["Subject"]);
        }

        /// <summary>
        /// A serializable class that has nothing to do with looks. Its OnDeserialized callback
        /// counts in Built every instance that deserialization rebuilds.
        /// </summary>
        [Serializable]
        private class NotALookSetting
        {
            public static int Built;

            [System.Runtime.Serialization.OnDeserialized]
            private void Deserialized(System.Runtime.Serialization.StreamingContext context) { Built++; }
        }

        [Fact]
        public void CalendarLookLoadsItsOwnSettingsAndBuildsNoOtherObjectFromAFile()
        {
            UltraCalendarLook saved = new UltraCalendarLook();
            saved.ViewStyle = ViewStyle.Office2007;
            System.IO.MemoryStream binary = new System.IO.MemoryStream();
            System.IO.MemoryStream xml = new System.IO.MemoryStream();
            // The same look is saved both in binary and as XML; both stream positions are then
            // reset to zero so the loads read from the start.
            saved.Save(binary, CalendarLookCategories.All);
            saved.SaveAsXml(xml, CalendarLookCategories.All);
            binary.Position = xml.Position = 0;
            UltraCalendarLook loaded = new UltraCalendarLook();
            loaded.Load(binary, CalendarLookCategories.All);
            // Both loads bring back the view style that was saved, a value other than the default.
            Assert.Equal(ViewStyle.Office2007, loaded.ViewStyle);
            UltraCalendarLook loadedXml = new UltraCalendarLook();
            loadedXml.LoadFromXml(xml, CalendarLookCategories.All);
            Assert.Equal(ViewStyle.Office2007, loadedXml.ViewStyle);

            binary = new System.IO.MemoryStream();
            xml = new System.IO.MemoryStream();
            // Streams that hold a serialized object of another class, in binary and in SOAP XML.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(binary, new NotALookSetting());
            new System.Runtime.Serialization.Formatters.Soap.SoapFormatter().Serialize(xml, new NotALookSetting());
            binary.Position = xml.Position = 0;
            // Both loads throw SerializationException, and Built still being zero shows that the
            // foreign object's deserialization callback never ran.
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => loaded.Load(binary, CalendarLookCategories.All));
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => loaded.LoadFromXml(xml, CalendarLookCategories.All));
            Assert.Equal(0, NotALookSetting.Built);
        }
    }
}
