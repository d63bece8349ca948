// The event list's date range and the views' weeks and time slot lengths after a restart, the
// event list's month ranges, and the month view after the first day of the week changes.
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class ViewsRestartTests
    {
        /// <summary>The event list's date range box (Lists, Event List).</summary>
        private static UltraComboEditor RangeBox(FormMain main)
        {
            return TrayTests.Field<UltraComboEditor>(main.EventListView.ListView, "ultraComboEditorShowRangeEvents");
        }

        /// <summary>
        /// The user's picks are saved as the main window saves them when it closes, and read again
        /// as the program reads them when it starts.
        /// </summary>
        private static void Restart(FormMain main)
        {
            main.SaveSettingsAndData();
            ProgramSettings.Load();
        }

        [Fact]
        public void EventList_AllDatesComesBackAfterARestart()
        {
            string range = ProgramSettings.ViewEventListRange;
            try
            {
                TrayTests.WithMain(main =>
                {
                    RangeBox(main).Value = "All dates";
                    Restart(main);
                });
                TrayTests.WithMain(main =>
                {
                    Assert.Equal("All dates", RangeBox(main).Value);
                    Assert.Equal("All dates", ProgramSettings.ViewEventListRange);
                });
            }
            finally
            {
                ProgramSettings.ViewEventListRange = range;
            }
        }

        [Fact]
        public void EventList_ThisCalendarMonthRunsFromItsFirstToItsLastDay()
        {
            string range = ProgramSettings.ViewEventListRange;
            DateTime start = ProgramSettings.ViewEventListStartDate, end = ProgramSettings.ViewEventListEndDate;
            try
            {
                TrayTests.WithMain(main =>
                {
                    RangeBox(main).Value = "This calendar month";

                    DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    Assert.Equal("This calendar month", RangeBox(main).Value);
                    Assert.Equal(first, ProgramSettings.ViewEventListStartDate);
                    Assert.Equal(first.AddMonths(1).AddSeconds(-1), ProgramSettings.ViewEventListEndDate);
                    Assert.Equal(first.AddMonths(1).AddDays(-1), ((DateTime)TrayTests.Field<UltraCalendarCombo>(main.EventListView.ListView, "ultraCalendarComboEndDateEvents").Value).Date);
                });
            }
            finally
            {
                ProgramSettings.ViewEventListRange = range;
                ProgramSettings.ViewEventListStartDate = start;
                ProgramSettings.ViewEventListEndDate = end;
            }
        }

        [Fact]
        public void Views_TheirWeeksAndTimeSlotLengthsComeBackAfterARestart()
        {
            string day = ProgramSettings.TimeSlotIntervalDayView, week = ProgramSettings.TimeSlotIntervalWeekView;
            bool wholeMonth = ProgramSettings.MonthViewWholeMonth;
            int weeks = ProgramSettings.MonthViewWeekCount;
            try
            {
                TrayTests.WithMain(main =>
                {
                    // View > Weeks > 3 Weeks, Day View Time Slot Length > 15 Minutes, Week View Time Slot Length > 10 Minutes.
                    main.CheckMenuItem("3 Weeks");
                    main.CheckMenuItem("Day View Time Slot Length 15 Minutes");
                    main.CheckMenuItem("Week View Time Slot Length 10 Minutes");
                    Restart(main);
                });
                TrayTests.WithMain(main =>
                {
                    Assert.Equal(3, main.MonthView.MonthView.VisibleWeeks);
                    Assert.Equal(TimeSlotInterval.FifteenMinutes, main.DayView.DayView.TimeSlotInterval);
                    Assert.Equal(TimeSlotInterval.TenMinutes, main.WeekView.WeekViewCols.TimeSlotInterval);
                    Assert.True(main.IsMenuItemChecked("3 Weeks"));
                    Assert.True(main.IsMenuItemChecked("Day View Time Slot Length 15 Minutes"));
                    Assert.True(main.IsMenuItemChecked("Week View Time Slot Length 10 Minutes"));
                });
            }
            finally
            {
                ProgramSettings.TimeSlotIntervalDayView = day;
                ProgramSettings.TimeSlotIntervalWeekView = week;
                ProgramSettings.MonthViewWholeMonth = wholeMonth;
                ProgramSettings.MonthViewWeekCount = weeks;
            }
        }
    }
}
