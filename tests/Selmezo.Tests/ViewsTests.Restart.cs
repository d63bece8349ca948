// The event and note lists' date ranges and the views' weeks and time slot lengths after a restart, the
// lists' month ranges, and the month view after the first day of the week changes.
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
            // The box is read from a private field by its name, so renaming the field breaks this
            // helper.
            return TrayTests.Field<UltraComboEditor>(main.EventListView.ListView, "ultraComboEditorShowRangeEvents");
        }

        /// <summary>
        /// The user's picks are saved as the main window saves them when it closes, and read again
        /// as the program reads them when it starts.
        /// </summary>
        internal static void Restart(FormMain main)
        {
            // The order matters: settings must be saved before Load runs, or Load would read back
            // the values from before the change.
            main.SaveSettingsAndData();
            ProgramSettings.Load();
        }

        /// <summary>The note list's date range box (Lists, Note List).</summary>
        private static UltraComboEditor NoteRangeBox(FormMain main)
        {
            return TrayTests.Field<UltraComboEditor>(main.NoteListView.ListView, "ultraComboEditorShowRangeNotes");
        }

        [Fact]
        public void EventAndNoteLists_AllDatesComesBackAfterARestart()
        {
            // ProgramSettings is static and saved to disk, so the ranges are kept here and put
            // back in finally for the later tests.
            string range = ProgramSettings.ViewEventListRange, noteRange = ProgramSettings.ViewNoteListRange;
            try
            {
                TrayTests.WithMain(main =>
                {
                    // Only the combo box is set; the assertions on ProgramSettings after the
                    // restart show that the change reaches the settings through the list view.
                    RangeBox(main).Value = "All dates";
                    NoteRangeBox(main).Value = "All dates";
                    Restart(main);
                });
                // A second main window is built after the restart, so the values it shows come
                // from the settings that were loaded, not from the first window.
                TrayTests.WithMain(main =>
                {
                    Assert.Equal("All dates", RangeBox(main).Value);
                    Assert.Equal("All dates", ProgramSettings.ViewEventListRange);
                    Assert.Equal("All dates", NoteRangeBox(main).Value);
                    Assert.Equal("All dates", ProgramSettings.ViewNoteListRange);
                });
            }
            finally
            {
                ProgramSettings.ViewEventListRange = range;
                ProgramSettings.ViewNoteListRange = noteRange;
            }
        }

        [Fact]
        public void EventAndNoteLists_ThisCalendarMonthRunsFromItsFirstToItsLastDay()
        {
            string range = ProgramSettings.ViewEventListRange, noteRange = ProgramSettings.ViewNoteListRange;
            // The start and end dates are kept as well, because choosing the month range rewrites
            // them.
            DateTime start = ProgramSettings.ViewEventListStartDate, end = ProgramSettings.ViewEventListEndDate;
            DateTime noteStart = ProgramSettings.ViewNoteListStartDate, noteEnd = ProgramSettings.ViewNoteListEndDate;
            try
            {
                TrayTests.WithMain(main =>
                {
                    RangeBox(main).Value = "This calendar month";
                    NoteRangeBox(main).Value = "This calendar month";

                    // For example, on 17 May 2025, first is 1 May 2025. The stored end is
                    // first.AddMonths(1).AddSeconds(-1), which is 31 May 23:59:59, while the end
                    // date combo shows only the date, 31 May.
                    DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    Assert.Equal("This calendar month", RangeBox(main).Value);
                    Assert.Equal(first, ProgramSettings.ViewEventListStartDate);
                    Assert.Equal(first.AddMonths(1).AddSeconds(-1), ProgramSettings.ViewEventListEndDate);
                    // The combo's value is compared by its date part only, so the time part of the
                    // stored end setting does not matter here.
                    Assert.Equal(first.AddMonths(1).AddDays(-1), ((DateTime)TrayTests.Field<UltraCalendarCombo>(main.EventListView.ListView, "ultraCalendarComboEndDateEvents").Value).Date);
                    Assert.Equal("This calendar month", NoteRangeBox(main).Value);
                    Assert.Equal(first, ProgramSettings.ViewNoteListStartDate);
                    Assert.Equal(first.AddMonths(1).AddSeconds(-1), ProgramSettings.ViewNoteListEndDate);
                    Assert.Equal(first.AddMonths(1).AddDays(-1), ((DateTime)TrayTests.Field<UltraCalendarCombo>(main.NoteListView.ListView, "ultraCalendarComboEndDateNotes").Value).Date);
                });
            }
            finally
            {
                ProgramSettings.ViewEventListRange = range;
                ProgramSettings.ViewEventListStartDate = start;
                ProgramSettings.ViewEventListEndDate = end;
                ProgramSettings.ViewNoteListRange = noteRange;
                ProgramSettings.ViewNoteListStartDate = noteStart;
                ProgramSettings.ViewNoteListEndDate = noteEnd;
            }
        }

        [Fact]
        public void Views_TheirWeeksAndTimeSlotLengthsComeBackAfterARestart()
        {
            // All four settings the menu picks can touch are kept, so that finally can put them
            // back.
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
                    // Each view is read from the new window, so these values had to survive the
                    // save and load.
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

        [Fact]
        public void MonthView_KeepsItsMonthWhenTheFirstDayOfTheWeekChanges()
        {
            // The month view settings are saved before the window is built and restored in
            // finally, together with the first day of the week.
            bool wholeMonth = ProgramSettings.MonthViewWholeMonth;
            int weeks = ProgramSettings.MonthViewWeekCount;
            TrayTests.WithMain(main =>
            {
                FirstDayOfWeek firstDay = main.CalendarInfo.FirstDayOfWeek;
                // In 2026, 1 December is a Tuesday, so with Sunday as the first day the five weeks
                // start on Sunday 29 November.
                main.CalendarInfo.FirstDayOfWeek = FirstDayOfWeek.Sunday;
                try
                {
                    // Five weeks of December 2026; the navigator's back and forward leave the
                    // active day at the first shown day, 29 November.
                    main.CheckMenuItem("5 Weeks");
                    main.GoToDate(new DateTime(2026, 12, 15));
                    ControlDateNavigator navigator = TrayTests.Field<ControlDateNavigator>(main.MonthView, "controlDateNavigator");
                    NavigationToolbar bar = TrayTests.Field<UltraToolbarsManager>(navigator, "ultraToolbarsManager").NavigationToolbar;
                    // The round trip returns to the same range, so any later change in the shown
                    // dates comes from the options dialog and not from navigation.
                    bar.NavigateBack(1);
                    bar.NavigateForward(1);
                    Assert.Equal(new DateTime(2026, 11, 29), main.MonthView.FirstDisplayedDate);

                    // Tools > Options: the first day of the week Monday, OK.
                    Timer answer = new Timer { Interval = 200 };
                    answer.Tick += delegate
                    {
                        FormOptions options = Application.OpenForms.OfType<FormOptions>().FirstOrDefault();
                        if (options != null && options.Visible)
                        {
                            answer.Stop();
                            ((UltraComboEditor)options.Controls.Find("ultraComboEditorFirstDay", true)[0]).Value = "Monday";
                            ((Button)options.Controls.Find("ultraButtonOK", true)[0]).PerformClick();
                        }
                    };
                    // The timer has to be running before ShowOptions is called, because nothing
                    // else in the test answers the dialog.
                    answer.Start();
                    main.ShowOptions(null);
                    answer.Dispose();

                    // With Monday as the first day, the week holding 1 December starts on 30
                    // November, and five weeks end 34 days later on 3 January 2027; the month is
                    // kept.
                    Assert.Equal(new DateTime(2026, 11, 30), main.MonthView.FirstDisplayedDate);
                    Assert.Equal(new DateTime(2027, 1, 3), main.MonthView.LastDisplayedDate);
                    // The navigator's range must match the dates the month view shows.
                    Assert.Equal(navigator.StartDate, main.MonthView.FirstDisplayedDate);
                    Assert.Equal(navigator.EndDate, main.MonthView.LastDisplayedDate);
                }
                finally
                {
                    main.CalendarInfo.FirstDayOfWeek = firstDay;
                    ProgramSettings.MonthViewWholeMonth = wholeMonth;
                    ProgramSettings.MonthViewWeekCount = weeks;
                }
            });
        }
    }
}
