// The event list's first fill at start: after a restart it shows its events in its saved range at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class ListsRefillTests
    {
        /// <summary>The event rows of the event list (under its group rows, when it is grouped).</summary>
        private static List<UltraGridRow> EventRows(ControlEventList list)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            typeof(ControlEventList).GetMethod("GetEventRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { DesktopTests.Field<UltraGrid>(list, "ultraGridEvents").Rows, rows });
            return rows;
        }

        [Fact]
        public void EventListShowsItsEventsAtOnceAfterARestart()
        {
            string range = ProgramSettings.ViewEventListRange;
            string name = "Refill " + Guid.NewGuid().ToString("N");
            FormMain previous = Utilities.MainForm;
            try
            {
                // The user makes an event, picks All dates in Lists > Event List and quits.
                using (FormMain first = DesktopTests.NewMainForm())
                {
                    Appointment dentist = first.CreateNewEvent(first.CreateNewCalendar(name, string.Empty, false, false, false));
                    dentist.Subject = name;
                    first.CalendarInfo.Appointments.Add(dentist);
                    DesktopTests.Field<UltraComboEditor>(first.EventListView.ListView, "ultraComboEditorShowRangeEvents").Value = "All dates";
                    first.SaveSettingsAndData();
                }
                ProgramSettings.Load();
                // A new start: the lists' calendar data, shared by all of them, is not there yet when they are built.
                typeof(ControlEventList).GetField("m_calendarInfo", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

                using (FormMain second = DesktopTests.NewMainForm())
                {
                    try
                    {
                        ControlEventList list = second.EventListView.ListView;
                        Assert.Equal("All dates", DesktopTests.Field<UltraComboEditor>(list, "ultraComboEditorShowRangeEvents").Value);
                        Assert.True(TestWait.Until(() => EventRows(list).Any(r => name.Equals(((Appointment)r.GetCellValue("Object")).Subject)), 5));
                    }
                    finally
                    {
                        second.DeleteCalendar(second.GetCalendar(name), false, true);
                    }
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ProgramSettings.ViewEventListRange = range;
            }
        }
    }
}
