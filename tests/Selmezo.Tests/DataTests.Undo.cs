// Undo of a calendar edit through UndoEditCalendar: rename to DataTests.Undo.cs once UndoEditCalendar.cs
// builds (it lands with the desktop-calendar cycle: FormMain.Panes.cs, ControlCalendarItems).
using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class DataUndoTests
    {
        [Fact]
        public void UndoPutsBackAnEditedCalendar()
        {
            Utilities.MainForm = new FormMain();
            Owner calendar = Utilities.MainForm.CreateNewCalendar("Work", "", false, false, false);
            CalendarData data = Utilities.GetCalendarData(calendar);
            data.GroupName = "Office";
            calendar.Tag = new SerializableCalendarData(data);
            UndoEditCalendar undo = new UndoEditCalendar("edit", calendar);

            calendar.Name = "Job";
            CalendarData edited = Utilities.GetCalendarData(calendar);
            edited.GroupName = "Elsewhere";
            calendar.Tag = new SerializableCalendarData(edited);
            undo.Undo();

            Assert.Equal("Work", calendar.Name);
            Assert.Equal("Office", Utilities.GetCalendarData(calendar).GroupName);
            undo.Undo();
            Assert.Equal("Job", calendar.Name);
        }
    }
}
