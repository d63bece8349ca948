// The note list's month ranges and its saved range after a restart.
using System;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class ListRangesTests
    {
        /// <summary>The note list's date range box (Lists, Note List).</summary>
        private static UltraComboEditor NoteRangeBox(FormMain main)
        {
            return TrayTests.Field<UltraComboEditor>(main.NoteListView.ListView, "ultraComboEditorShowRangeNotes");
        }

        [Fact]
        public void NoteList_AllDatesComesBackAfterARestart()
        {
            string range = ProgramSettings.ViewNoteListRange;
            try
            {
                TrayTests.WithMain(main =>
                {
                    NoteRangeBox(main).Value = "All dates";
                    ViewsRestartTests.Restart(main);
                });
                TrayTests.WithMain(main =>
                {
                    Assert.Equal("All dates", NoteRangeBox(main).Value);
                    Assert.Equal("All dates", ProgramSettings.ViewNoteListRange);
                });
            }
            finally
            {
                ProgramSettings.ViewNoteListRange = range;
            }
        }

        [Fact]
        public void NoteList_ThisCalendarMonthRunsFromItsFirstToItsLastDay()
        {
            string range = ProgramSettings.ViewNoteListRange;
            DateTime start = ProgramSettings.ViewNoteListStartDate, end = ProgramSettings.ViewNoteListEndDate;
            try
            {
                TrayTests.WithMain(main =>
                {
                    NoteRangeBox(main).Value = "This calendar month";

                    DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    Assert.Equal("This calendar month", NoteRangeBox(main).Value);
                    Assert.Equal(first, ProgramSettings.ViewNoteListStartDate);
                    Assert.Equal(first.AddMonths(1).AddSeconds(-1), ProgramSettings.ViewNoteListEndDate);
                    Assert.Equal(first.AddMonths(1).AddDays(-1), ((DateTime)TrayTests.Field<UltraCalendarCombo>(main.NoteListView.ListView, "ultraCalendarComboEndDateNotes").Value).Date);
                });
            }
            finally
            {
                ProgramSettings.ViewNoteListRange = range;
                ProgramSettings.ViewNoteListStartDate = start;
                ProgramSettings.ViewNoteListEndDate = end;
            }
        }
    }
}
