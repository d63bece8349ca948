using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Selmezo.Tests
{
    public class ScheduleTests
    {
        private static List<DateTime> Starts(UltraCalendarInfo info, DateTime from, DateTime to)
        {
            List<DateTime> starts = new List<DateTime>();
            foreach (Appointment a in info.GetAppointmentsInRange(from, to))
                starts.Add(a.StartDateTime);
            return starts;
        }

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
            info.FirstDayOfWeek = FirstDayOfWeek.Sunday;
            AddRecurring(info, new DateTime(2024, 3, 4, 10, 0, 0), r =>
            {
                r.PatternFrequency = RecurrencePatternFrequency.Weekly;
                r.PatternInterval = 2;
                r.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Thursday;
                r.RangeLimit = RecurrenceRangeLimit.LimitByDate;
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
                r.PatternDayOfMonth = 31;
            });
            Assert.Equal(new[] { new DateTime(2024, 1, 31, 8, 0, 0), new DateTime(2024, 2, 29, 8, 0, 0), new DateTime(2024, 3, 31, 8, 0, 0) },
                Starts(info, new DateTime(2024, 1, 1), new DateTime(2024, 4, 1)));

            AppointmentRecurrence calculated = new AppointmentRecurrence();
            calculated.RangeStartDate = new DateTime(2024, 1, 1);
            calculated.PatternFrequency = RecurrencePatternFrequency.Monthly;
            calculated.PatternType = RecurrencePatternType.Calculated;
            calculated.PatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.Second;
            calculated.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Tuesday;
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

            Assert.Equal(new DateTime(2023, 11, 24), r.GetDateOfNextOccurrence(new DateTime(2023, 1, 1)));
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

            AppointmentsSubsetCollection occurrences = info.GetAppointmentsInRange(new DateTime(2024, 5, 1), new DateTime(2024, 5, 31));
            Assert.Equal(3, occurrences.Count);
            Assert.Same(root, occurrences[1].RecurringAppointmentRoot);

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
            info.AfterAppointmentAdded += (s, e) => raised.Add("added " + e.Appointment.Subject);
            info.BeforeAppointmentRemoved += (s, e) => e.Cancel = e.Appointment.Subject == "Keep";
            info.AfterSelectedDateRangeChange += (s, e) => raised.Add("selected");

            Appointment keep = info.Appointments.Add(new DateTime(2024, 6, 3, 9, 0, 0), new DateTime(2024, 6, 3, 10, 0, 0), "Keep");
            info.Appointments.Remove(keep);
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
            weekly.AllDayEvent = true;
            weekly.Recurrence = new AppointmentRecurrence();
            weekly.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
            weekly.Recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday;
            weekly.Recurrence.RangeLimit = RecurrenceRangeLimit.LimitByNumberOfOccurrences;
            weekly.Recurrence.RangeMaxOccurrences = 4;

            string text = UltraCalendarInfo.ExportICalendar(weekly);

            Assert.StartsWith("BEGIN:VCALENDAR", text);
            Assert.Contains("SUMMARY:Team\\; review", text);
            Assert.Contains("DTSTART;VALUE=DATE:20240304", text);
            Assert.Contains("RRULE:FREQ=WEEKLY;BYDAY=MO;COUNT=4", text);
        }

        [Fact]
        public void CalendarLookWeekOwnLookWinsOverWeekAppearance()
        {
            UltraCalendarLook look = new UltraCalendarLook();
            look.GetWeekLook(10, 2024).Appearance.BackColor = System.Drawing.Color.Red;
            look.WeekAppearance.BackColor = System.Drawing.Color.Blue;

            Infragistics.Win.AppearanceData week10 = new Infragistics.Win.AppearanceData();
            Infragistics.Win.AppearancePropFlags props10 = Infragistics.Win.AppearancePropFlags.BackColor;
            look.ResolveWeekAppearance(null, 10, 2024, ref week10, ref props10);
            Infragistics.Win.AppearanceData week11 = new Infragistics.Win.AppearanceData();
            Infragistics.Win.AppearancePropFlags props11 = Infragistics.Win.AppearancePropFlags.BackColor;
            look.ResolveWeekAppearance(null, 11, 2024, ref week11, ref props11);

            Assert.Equal(System.Drawing.Color.Red.ToArgb(), week10.BackColor.ToArgb());
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), week11.BackColor.ToArgb());
        }
    }
}
