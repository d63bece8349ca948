/*
 * Tests FormMain as other code uses it: constructing one, saving, and constructing another to
 * check that data persists; creating, finding, undoing and deleting calendars; menu state; the
 * static processing marker; and whether the event, note, task and contact lists show items added
 * to CalendarInfo or the contacts. Most tests point Utilities.MainForm at their own form and set
 * it back in finally. They also delete the calendars they make, whose names carry a Guid so they
 * do not clash with data saved by earlier runs. Private helpers read a list's rows by reflecting
 * over its first non-public grid field.
 */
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
        /// <summary>
        /// Disposing the first form after SaveSettingsAndData leaves only the saved data for the
        /// second form's constructor to load the location from.
        /// </summary>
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
                    // Removes the location from the second form's list once the check has run,
                    // whether it passed or failed.
                    second.Locations.RemoveLocation(name);
                }
            }
        }

        /// <summary>
        /// The week-count items act as one group, so checking 3 Weeks must uncheck 2 Weeks.
        /// </summary>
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

        /// <summary>
        /// Copies CalendarInfo.Appointments into a list so that Contains and DoesNotContain can
        /// search it.
        /// </summary>
        private static List<Appointment> AppointmentsOf(FormMain form)
        {
            List<Appointment> appointments = new List<Appointment>();
            foreach (Appointment appointment in form.CalendarInfo.Appointments)
            {
                appointments.Add(appointment);
            }
            return appointments;
        }

        /// <summary>
        /// Both owners are deleted in finally even when an assertion fails, so the calendars do not
        /// stay in CalendarInfo.
        /// </summary>
        [Fact]
        public void CreateNewCalendar_ReachesCalendarInfoOwnersWithAUniqueName()
        {
            string name = "Cal " + Guid.NewGuid().ToString("N");
            using (FormMain form = new FormMain())
            {
                // The same name is used twice: the first calendar keeps it and the second gets "
                // (2)" appended, as asserted below.
                Owner first = form.CreateNewCalendar(name, string.Empty, false, false, false);
                Owner second = form.CreateNewCalendar(name, string.Empty, false, false, false);
                try
                {
                    Assert.Contains(first, form.CalendarInfo.Owners);
                    // The upper-cased name must return the same owner, so GetCalendar is expected
                    // to match names without regard to case.
                    Assert.Same(first, form.GetCalendar(name.ToUpperInvariant()));
                    Assert.Equal(name + " (2)", second.Name);
                    // A calendar created with these arguments is expected in VisibleCalendars as
                    // well.
                    Assert.Contains(first, form.VisibleCalendars);
                }
                finally
                {
                    form.DeleteCalendar(first, false, false);
                    form.DeleteCalendar(second, false, false);
                }
            }
        }

        /// <summary>
        /// The lookup in the second form succeeds only if SaveSettingsAndData wrote the calendar
        /// where a new FormMain reads it on construction.
        /// </summary>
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
                // CreateNewEvent returns an appointment that the test must add to CalendarInfo
                // itself, and the Contains check confirms it is there before the deletion.
                form.CalendarInfo.Appointments.Add(appointment);
                Assert.Contains(appointment, AppointmentsOf(form));

                // Returns true on success, after which neither the calendar nor its event may
                // remain.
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
                // Points the shared Utilities.MainForm at this form for the test and restores the
                // previous one in finally, so other tests see the form they set.
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                try
                {
                    string name = "Tasks " + Guid.NewGuid().ToString("N");
                    Owner calendar = form.CreateNewTaskCalendar(name, "New Task Calendar", false, false, true);
                    Assert.Same(calendar, form.GetCalendar(name));
                    Assert.Contains(calendar, form.CalendarInfo.Owners);

                    // A single Undo must remove the task calendar again, so its creation must have
                    // been recorded as an undoable step.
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
            // The current test method serves as the marker, so the add and remove calls must pass
            // the same MethodBase.
            MethodBase method = MethodBase.GetCurrentMethod();
            FormMain.AddCurrentProcessing(method);
            // While this marker is present AllowLocalProcessing reads false, and removing it
            // brings back true, which also requires that no other marker is left.
            Assert.False(FormMain.AllowLocalProcessing);
            FormMain.RemoveCurrentProcessing(method);
            Assert.True(FormMain.AllowLocalProcessing);
        }
        /// <summary>
        /// Gets the items (the hidden object column) of the rows a list's grid shows.
        /// </summary>
        private static List<object> GridItems(System.Windows.Forms.Control list, string objectColumn)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBase grid = FindGrid(list);
            List<object> items = new List<object>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Rows)
            {
                // Each row's value in the object column is the item the row shows, for example the
                // Appointment behind an event row.
                items.Add(row.GetCellValue(objectColumn));
            }
            return items;
        }

        /// <summary>
        /// Gets the list's grid (its designer field).
        /// </summary>
        private static Infragistics.Win.UltraWinGrid.UltraGridBase FindGrid(System.Windows.Forms.Control list)
        {
            // GetFields with NonPublic and Instance returns the fields declared on the list's own
            // type, not the private fields of its base classes, and the first field whose type is
            // a grid wins.
            foreach (FieldInfo field in list.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (typeof(Infragistics.Win.UltraWinGrid.UltraGridBase).IsAssignableFrom(field.FieldType))
                {
                    return (Infragistics.Win.UltraWinGrid.UltraGridBase)field.GetValue(list);
                }
            }
            // Null when the list declares no grid field.
            return null;
        }

        /// <summary>
        /// The event runs from 10:00 to 11:00 today, so it falls on today for the list and search
        /// tests.
        /// </summary>
        private static Appointment AddEventToday(FormMain form, Owner calendar, string subject)
        {
            Appointment appointment = form.CreateNewEvent(calendar);
            appointment.Subject = subject;
            appointment.StartDateTime = DateTime.Today.AddHours(10);
            appointment.EndDateTime = DateTime.Today.AddHours(11);
            form.CalendarInfo.Appointments.Add(appointment);
            return appointment;
        }

        [Fact]
        public void EventList_ShowsAnAppointmentAddedToTheCalendar()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewCalendar("List " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // The subject carries a Guid, so only this test's event can match it.
                    Appointment appointment = AddEventToday(form, calendar, "Dentist " + Guid.NewGuid().ToString("N"));
                    ControlEventList list = form.EventListView.ListView;

                    // Forces the refresh, then polls with TestWait.Until because the grid may fill
                    // after the call returns.
                    list.ForceRefreshEventList(false, false);

                    Assert.True(TestWait.Until(() => GridItems(list, "Object").Contains(appointment), 5));
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                    Utilities.MainForm = previous;
                }
            }
        }
        [Fact]
        public void NoteList_ShowsANoteAddedToANoteCalendar()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewNoteCalendar("Notes " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // Builds a note by hand: an Appointment owned by the note calendar, with
                    // SerializableNoteData in its Tag.
                    Appointment note = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
                    note.Subject = "Shopping " + Guid.NewGuid().ToString("N");
                    note.Owner = calendar;
                    note.Tag = new Pribedex.Applications.Selmezo.Data.SerializableNoteData(new Pribedex.Applications.Selmezo.Data.NoteData());
                    form.CalendarInfo.Appointments.Add(note);
                    ControlNoteList list = form.NoteListView.ListView;

                    // The note list gets the same forced refresh and wait as the event list.
                    list.ForceRefreshNoteList(false);

                    Assert.True(TestWait.Until(() => GridItems(list, "Object").Contains(note), 5));
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                    Utilities.MainForm = previous;
                }
            }
        }

        [Fact]
        public void ContactList_ShowsAContactAddedToTheContacts()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Pribedex.Applications.Selmezo.Data.ContactData contact = ContactList.CreateNewContact();
                contact.FileAs = "Zed " + Guid.NewGuid().ToString("N");
                try
                {
                    // There is no refresh call here, so the contact list is expected to pick up
                    // the added contact by itself, and the wait below gives it time to do so.
                    form.Contacts.AddContact(contact);
                    ControlContactList list = form.ContactListView.ListViewContacts;

                    Assert.True(TestWait.Until(() => GridItems(list, "ContactData").Contains(contact), 5));
                }
                finally
                {
                    // Deletes the contact by its FileAs, which the Guid makes unique.
                    form.Contacts.DeleteContact(contact.FileAs, false);
                    Utilities.MainForm = previous;
                }
            }
        }

        [Fact]
        public void EventSearch_ListsOnlyTheEventsWhoseTitleHoldsTheText()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewCalendar("Search " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // The Guid word is only in the matching title, so only that event can hold it,
                    // and "Lunch" is the event that must be left out.
                    string word = Guid.NewGuid().ToString("N");
                    Appointment match = AddEventToday(form, calendar, "Dentist " + word);
                    Appointment other = AddEventToday(form, calendar, "Lunch");
                    ControlEventList list = form.EventListView.ListView;

                    list.Search(word, "Any text field", "Events");

                    // Read at once without waiting, so Search is expected to have filled the grid
                    // by the time it returns.
                    List<object> items = GridItems(list, "Object");
                    Assert.Contains(match, items);
                    Assert.DoesNotContain(other, items);
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                    Utilities.MainForm = previous;
                }
            }
        }
        /// <summary>
        /// Like a note, a task is an Appointment with its data in the Tag, and each task gets a
        /// fresh UID from a new Guid.
        /// </summary>
        private static Appointment AddTaskToday(FormMain form, Owner calendar, string subject)
        {
            Appointment task = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
            task.Subject = subject;
            task.Owner = calendar;
            Pribedex.Applications.Selmezo.Data.TaskData data = new Pribedex.Applications.Selmezo.Data.TaskData();
            data.UID = Guid.NewGuid().ToString();
            task.Tag = new Pribedex.Applications.Selmezo.Data.SerializableTaskData(data);
            form.CalendarInfo.Appointments.Add(task);
            return task;
        }

        [Fact]
        public void TaskList_ShowsATaskAddedAfterTheListWasFilled()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                Owner calendar = form.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    ControlTaskList list = form.TaskListView.ListView;
                    Appointment first = AddTaskToday(form, calendar, "Call " + Guid.NewGuid().ToString("N"));
                    // The list is filled once with the first task before the second exists, so the
                    // second refresh shows whether later additions still appear.
                    list.ForceRefreshTaskList(false);
                    Assert.True(TestWait.Until(() => GridItems(list, "Object").Contains(first), 5));

                    Appointment second = AddTaskToday(form, calendar, "Write " + Guid.NewGuid().ToString("N"));
                    list.ForceRefreshTaskList(false);

                    Assert.True(TestWait.Until(() => GridItems(list, "Object").Contains(second), 5));
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                    Utilities.MainForm = previous;
                }
            }
        }
    }
}
