using System;
using System.Collections.Generic;
using System.Reflection;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window as the rest of the program uses it: its data on creation, its menu and
    /// its processing marker.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void NewMainForm_LoadsTheLocationsAnEarlierOneSaved()
        {
            string name = "Room " + Guid.NewGuid().ToString("N");
            using (FormMain first = new FormMain())
            {
                Assert.True(first.IsInitialized);
                EventLocation location = new EventLocation();
                location.Name = name;
                first.Locations.AddLocation(location);
                first.SaveSettingsAndData();
            }

            using (FormMain second = new FormMain())
            {
                try
                {
                    Assert.NotNull(second.Locations.GetLocation(name));
                }
                finally
                {
                    second.Locations.RemoveLocation(name);
                }
            }
        }

        [Fact]
        public void CheckMenuItem_ChecksOneWeekCountOnly()
        {
            using (FormMain form = new FormMain())
            {
                form.CheckMenuItem("2 Weeks");
                form.CheckMenuItem("3 Weeks");

                Assert.True(form.IsMenuItemChecked("3 Weeks"));
                Assert.False(form.IsMenuItemChecked("2 Weeks"));
                // A key that is no state tool is ignored.
                form.CheckMenuItem("No Such Tool");
            }
        }

        private static List<Appointment> AppointmentsOf(FormMain form)
        {
            List<Appointment> appointments = new List<Appointment>();
            foreach (Appointment appointment in form.CalendarInfo.Appointments)
            {
                appointments.Add(appointment);
            }
            return appointments;
        }

        [Fact]
        public void CreateNewCalendar_ReachesCalendarInfoOwnersWithAUniqueName()
        {
            string name = "Cal " + Guid.NewGuid().ToString("N");
            using (FormMain form = new FormMain())
            {
                Owner first = form.CreateNewCalendar(name, string.Empty, false, false, false);
                Owner second = form.CreateNewCalendar(name, string.Empty, false, false, false);
                try
                {
                    Assert.Contains(first, form.CalendarInfo.Owners);
                    Assert.Same(first, form.GetCalendar(name.ToUpperInvariant()));
                    Assert.Equal(name + " (2)", second.Name);
                    Assert.Contains(first, form.VisibleCalendars);
                }
                finally
                {
                    form.DeleteCalendar(first, false, false);
                    form.DeleteCalendar(second, false, false);
                }
            }
        }

        [Fact]
        public void SavedCalendar_IsLoadedByTheNextMainForm()
        {
            string name = "Saved " + Guid.NewGuid().ToString("N");
            using (FormMain first = new FormMain())
            {
                first.CreateNewCalendar(name, string.Empty, false, false, false);
                first.SaveSettingsAndData();
            }

            using (FormMain second = new FormMain())
            {
                Owner calendar = second.GetCalendar(name);
                Assert.NotNull(calendar);
                second.DeleteCalendar(calendar, false, true);
            }
        }

        [Fact]
        public void DeleteCalendar_RemovesTheCalendarAndItsEvents()
        {
            using (FormMain form = new FormMain())
            {
                string name = "Del " + Guid.NewGuid().ToString("N");
                Owner calendar = form.CreateNewCalendar(name, string.Empty, false, false, false);
                Appointment appointment = form.CreateNewEvent(calendar);
                form.CalendarInfo.Appointments.Add(appointment);
                Assert.Contains(appointment, AppointmentsOf(form));

                Assert.True(form.DeleteCalendar(calendar, false, false));

                Assert.Null(form.GetCalendar(name));
                Assert.DoesNotContain(appointment, AppointmentsOf(form));
            }
        }

        [Fact]
        public void NewTaskCalendar_IsRemovedAgainByUndo()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                try
                {
                    string name = "Tasks " + Guid.NewGuid().ToString("N");
                    Owner calendar = form.CreateNewTaskCalendar(name, "New Task Calendar", false, false, true);
                    Assert.Same(calendar, form.GetCalendar(name));
                    Assert.Contains(calendar, form.CalendarInfo.Owners);

                    form.Undo();

                    Assert.Null(form.GetCalendar(name));
                }
                finally
                {
                    Utilities.MainForm = previous;
                }
            }
        }

        [Fact]
        public void AddCurrentProcessing_BlocksLocalProcessingUntilRemoved()
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            FormMain.AddCurrentProcessing(method);
            Assert.False(FormMain.AllowLocalProcessing);
            FormMain.RemoveCurrentProcessing(method);
            Assert.True(FormMain.AllowLocalProcessing);
        }
    }
}
