/*
 * Drives the main window's item work through its own methods and menus. Each test builds a fresh
 * main window, makes it the one the program's static helpers reach, and puts the previous one back
 * afterwards. Tests that add events first create a calendar with a unique name and delete it in a
 * finally block, so a failed assertion still removes what the test made. Deletes go through
 * DeleteEvents and are reversed with Undo. Results are checked by looking events up again by their
 * stored UID, or by counting the occurrences GetAppointmentsInRange yields for the test calendar.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The item jobs as a user starts them from the main window: the item commands of its menus,
    /// the event editor opened from the views, deleting events (occurrences too) and undoing it.
    /// </summary>
    public class ItemsTests
    {
        /// <summary>Runs a test on a new main window that the program's pieces reach as theirs.</summary>
        private static void WithMainForm(Action<FormMain> test)
        {
            // The using block disposes the window only after the finally below has put the
            // previous MainForm back, so no helper is left pointing at a disposed form.
            using (FormMain form = new FormMain())
            {
                // Utilities.MainForm is static and shared by every test, so its old value is kept
                // here and restored even when the test throws.
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                try
                {
                    test(form);
                }
                finally
                {
                    Utilities.MainForm = previous;
                }
            }
        }

        /// <summary>Makes a saved weekly event in a new calendar (removed by the caller).</summary>
        private static Appointment AddWeeklyEvent(FormMain form, Owner calendar, string subject)
        {
            // The caller owns the calendar, so deleting that calendar in its finally block also
            // clears this event.
            Appointment appointment = form.CreateNewEvent(calendar);
            appointment.Subject = subject;
            appointment.StartDateTime = DateTime.Today.AddHours(9);
            appointment.EndDateTime = DateTime.Today.AddHours(10);
            appointment.Recurrence = new AppointmentRecurrence();
            appointment.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
            // This builds a one-bit day mask from today's DayOfWeek number, which runs from Sunday
            // 0 to Saturday 6. On a Wednesday, 1 << 3 gives 8, and the cast turns that into the
            // weekly pattern's day.
            appointment.Recurrence.PatternDaysOfWeek = (RecurrencePatternDaysOfWeek)(1 << (int)DateTime.Today.DayOfWeek);
            // Adding the event to the shared collection saves it, which makes it visible to range
            // queries and to lookups by UID.
            form.CalendarInfo.Appointments.Add(appointment);
            return appointment;
        }

        [Fact]
        public void MainMenus_HoldTheItemCommandsAndScreens()
        {
            WithMainForm(form =>
            {
                // The toolbar manager is a private field of FormMain, so it is read by reflection.
                // A renamed field makes GetField return null, and the test then fails with a
                // NullReferenceException.
                UltraToolbarsManager manager = (UltraToolbarsManager)typeof(FormMain)
                    .GetField("ultraToolbarsManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                PopupMenuTool edit = (PopupMenuTool)manager.Tools["Edit"];
                PopupMenuTool tools = (PopupMenuTool)manager.Tools["Tools"];

                Assert.True(edit.Tools.Exists("New Event"));
                Assert.True(edit.Tools.Exists("New Task"));
                Assert.True(edit.Tools.Exists("New Contact"));
                Assert.True(edit.Tools.Exists("New Calendar"));
                Assert.True(tools.Tools.Exists("Calendar Properties"));
                Assert.True(tools.Tools.Exists("Merge Calendars"));
                Assert.True(tools.Tools.Exists("Recent Reminders"));
            });
        }

        [Fact]
        public void RecurringEventQuestion_LoadsItsResources()
        {
            // Building the dialog loads its resources, so the assertion runs only if construction
            // succeeded. The default answer it offers is the single occurrence.
            using (FormRecurringEventAction question = new FormRecurringEventAction("Standup", RecurringEventAction.OPEN, false))
            {
                Assert.Equal(RecurringEventSelection.OCCURRENCE, question.Selection);
            }
        }

        [Fact]
        public void NewAppointmentFromAView_OpensTheEventEditorOnANewEvent()
        {
            // The editor fills its lists from the language the program loads at start (as in EditorsTests).
            TestLanguage.UseEnglish();
            WithMainForm(form =>
            {
                Owner calendar = form.CreateNewCalendar("Items " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    DateTime start = DateTime.Today.AddHours(14);
                    bool cancelled = false;
                    // This handler is added after the ones the main window added at construction,
                    // so it runs last and reads the Cancel they set. The test expects true,
                    // meaning the built-in dialog was suppressed and FormEvent was opened instead.
                    form.CalendarInfo.BeforeDisplayAppointmentDialog += (sender, e) => cancelled = e.Cancel;
                    form.CalendarInfo.DisplayAppointmentDialog(start, start.AddHours(2), false, calendar);

                    FormEvent editor = null;
                    // The editor opens without blocking, so it is found among the open forms. If
                    // several are open, the loop keeps the last one.
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is FormEvent)
                            editor = (FormEvent)open;
                    }
                    Assert.True(cancelled);
                    Assert.NotNull(editor);
                    // The editor stays open after the call returns, so it is closed and disposed
                    // here; otherwise it would outlive the test.
                    editor.Close();
                    editor.Dispose();
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                }
            });
        }

        [Fact]
        public void DeletedEvent_ComesBackWithUndo()
        {
            WithMainForm(form =>
            {
                Owner calendar = form.CreateNewCalendar("Items " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    Appointment appointment = form.CreateNewEvent(calendar);
                    appointment.Subject = "Dentist";
                    form.CalendarInfo.Appointments.Add(appointment);
                    // The UID is read while the event still exists, because after the delete it is
                    // the only way to find the event again.
                    string uid = Utilities.GetEventData(appointment).UID;

                    // DeleteEvents returns a task whose Result, the number of events removed,
                    // blocks until the delete finishes. One event in means 1 is expected back.
                    Assert.Equal(1, form.DeleteEvents(new[] { appointment }, false, true).Result);
                    Assert.Null(Utilities.GetAppointmentFromId(uid));

                    // Undo has to restore the same UID and subject, which the lookup below then
                    // checks.
                    form.Undo();

                    Appointment restored = Utilities.GetAppointmentFromId(uid);
                    Assert.NotNull(restored);
                    Assert.Equal("Dentist", restored.Subject);
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                }
            });
        }

        [Fact]
        public void DeletedSeries_ComesBackWithUndo()
        {
            WithMainForm(form =>
            {
                Owner calendar = form.CreateNewCalendar("Items " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    Appointment root = AddWeeklyEvent(form, calendar, "Standup");
                    string uid = Utilities.GetEventData(root).UID;

                    // Deleting the root takes the whole series with it, so undoing it must bring
                    // back the recurrence and not just one event.
                    Assert.Equal(1, form.DeleteEvents(new[] { root }, false, true).Result);
                    form.Undo();

                    Appointment restored = Utilities.GetAppointmentFromId(uid);
                    Assert.NotNull(restored);
                    Assert.NotNull(restored.Recurrence);
                    int occurrences = 0;
                    // The range runs from today to 28 days on. A weekly series that starts today
                    // yields days 0, 7, 14 and 21, and possibly day 28 depending on how the range
                    // end is treated, hence at least 4.
                    foreach (Appointment occurrence in form.CalendarInfo.GetAppointmentsInRange(DateTime.Today, DateTime.Today.AddDays(28)))
                    {
                        // Other calendars in the shared store may have events in the same range,
                        // so only this test's calendar is counted.
                        if (occurrence.Owner == calendar)
                            occurrences++;
                    }
                    Assert.True(occurrences >= 4);
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                }
            });
        }

        [Fact]
        public void DeletedOccurrence_LeavesTheRestOfTheSeries()
        {
            WithMainForm(form =>
            {
                Owner calendar = form.CreateNewCalendar("Items " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    Appointment root = AddWeeklyEvent(form, calendar, "Standup");
                    Appointment second = null;
                    int before = 0;
                    foreach (Appointment occurrence in form.CalendarInfo.GetAppointmentsInRange(DateTime.Today, DateTime.Today.AddDays(28)))
                    {
                        if (occurrence.Owner != calendar)
                            continue;
                        before++;
                        // The second occurrence falls exactly one week after the root's first day.
                        // It is taken from the range query, so it is an occurrence object and not
                        // the root.
                        if (occurrence.StartDateTime.Date == DateTime.Today.AddDays(7))
                            second = occurrence;
                    }
                    Assert.NotNull(second);

                    // Deleting that occurrence must remove only that date from the series, so
                    // DeleteEvents reports 1.
                    Assert.Equal(1, form.DeleteEvents(new[] { second }, false, true).Result);

                    int left = 0;
                    foreach (Appointment occurrence in form.CalendarInfo.GetAppointmentsInRange(DateTime.Today, DateTime.Today.AddDays(28)))
                    {
                        if (occurrence.Owner != calendar)
                            continue;
                        Assert.NotEqual(DateTime.Today.AddDays(7), occurrence.StartDateTime.Date);
                        left++;
                    }
                    // Exactly one date is gone. For example, 5 occurrences before the delete must
                    // leave 4, while the root itself stays in the collection.
                    Assert.Equal(before - 1, left);
                    Assert.True(form.CalendarInfo.Appointments.Contains(root));
                }
                finally
                {
                    form.DeleteCalendar(calendar, false, false);
                }
            });
        }
    }
}
