// Undo of a calendar edit through UndoEditCalendar.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
            // GetCalendarData reads the data from the owner's Tag; the change is stored back by
            // wrapping the data in a new SerializableCalendarData, the form the Tag holds.
            CalendarData data = Utilities.GetCalendarData(calendar);
            data.GroupName = "Office";
            calendar.Tag = new SerializableCalendarData(data);
            // The undo records name and group as they are now, so "Work" and "Office" are what the
            // first Undo restores.
            UndoEditCalendar undo = new UndoEditCalendar("edit", calendar);

            calendar.Name = "Job";
            CalendarData edited = Utilities.GetCalendarData(calendar);
            edited.GroupName = "Elsewhere";
            calendar.Tag = new SerializableCalendarData(edited);
            undo.Undo();

            Assert.Equal("Work", calendar.Name);
            Assert.Equal("Office", Utilities.GetCalendarData(calendar).GroupName);
            // A second Undo on the same object swaps again: it puts back the state that was
            // current when the first Undo ran, so the name returns to "Job".
            undo.Undo();
            Assert.Equal("Job", calendar.Name);
        }

        [Fact]
        public void UndoPutsBackAnEventDraggedToAnotherDayInTheMonthView()
        {
            // ErrorHandler.Silent is static and stays set after this test.
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewCalendar("Moves", "", false, false, false);
                Appointment appointment = main.CreateNewEvent(calendar);
                appointment.StartDateTime = new DateTime(2027, 5, 3, 9, 0, 0);
                appointment.EndDateTime = new DateTime(2027, 5, 3, 10, 0, 0);
                main.CalendarInfo.Appointments.Add(appointment);
                // The UID is kept because the undo may put back a different Appointment object;
                // the lookup by id below finds whichever one holds it.
                string uid = Utilities.GetEventData(appointment).UID;

                // The month view drags the event to the next day as the mouse does: the drag
                // begins, the event moves, it is dropped.
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // The month view and its schedule control are private fields reached by name
                // through reflection; renaming either field makes GetField return null and the
                // test fail.
                object view = typeof(FormMain).GetField("m_formMonthView", flags).GetValue(main);
                object month = view.GetType().GetField("ultraMonthViewSingle", flags).GetValue(view);
                // Invoking the non-public FireEvent on the control raises the drag events to the
                // handlers the program attached, as a mouse drag would.
                MethodInfo fire = typeof(ControlWithActivityBase).GetMethod("FireEvent", flags);
                // The collection of dragged events is built through the non-public static
                // FromList, from an array holding only this appointment.
                ReadOnlyAppointmentsCollection dragged = (ReadOnlyAppointmentsCollection)typeof(ReadOnlyAppointmentsCollection)
                    .GetMethod("FromList", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { appointment } });
                // The Beginning phase is fired while the event still sits on its first day; the
                // undo is expected to restore the times it had at that point.
                fire.Invoke(month, new object[] { ControlWithActivityBaseEventIds.AppointmentsDragging, new AppointmentsDraggingEventArgs(
                    AppointmentDragPhase.Beginning, dragged, new DateTime(2027, 5, 3), new DateTime(2027, 5, 3), calendar, calendar, Keys.None) });
                // The move to the next day, same hours, happens between the two events, as during
                // a real drag.
                appointment.StartDateTime = new DateTime(2027, 5, 4, 9, 0, 0);
                appointment.EndDateTime = new DateTime(2027, 5, 4, 10, 0, 0);
                // The drop ends the drag; after it, a single main.Undo is expected to return the
                // event to 9:00-10:00 on its first day.
                fire.Invoke(month, new object[] { ControlWithActivityBaseEventIds.AppointmentsDragDrop, new AppointmentsDragDropEventArgs(
                    dragged, dragged, calendar, calendar, false) });

                main.Undo();

                Appointment back = Utilities.GetAppointmentFromId(uid);
                Assert.Equal(new DateTime(2027, 5, 3, 9, 0, 0), back.StartDateTime);
                Assert.Equal(new DateTime(2027, 5, 3, 10, 0, 0), back.EndDateTime);
                // Same checks that the owner is the very calendar object, not just an equal one.
                Assert.Same(calendar, back.Owner);
            }
        }

        [Fact]
        public void TheDeleteKeyInTheMonthViewAsksOnceDeletesAndIsUndone()
        {
            ErrorHandler.Silent = true;
            // ShowDeletionPrompt is a shared setting; its old value is kept and put back in the
            // finally block so other tests see it unchanged.
            bool prompt = ProgramSettings.ShowDeletionPrompt;
            ProgramSettings.ShowDeletionPrompt = true;
            // Counts the visible confirmation dialogs the timer answers; exactly one is expected.
            int questions = 0;
            try
            {
                using (FormMain main = new FormMain())
                using (Timer timer = new Timer { Interval = 50 })
                {
                    Utilities.MainForm = main;
                    Owner calendar = main.CreateNewCalendar("Keys", "", false, false, false);
                    Appointment appointment = main.CreateNewEvent(calendar);
                    main.CalendarInfo.Appointments.Add(appointment);
                    string uid = Utilities.GetEventData(appointment).UID;
                    // The Delete key is expected to act on the selected events, so this one is
                    // selected first.
                    main.CalendarInfo.SelectedAppointments.Add(appointment);

                    // The program's prompt is answered Yes once it shows.
                    timer.Tick += delegate
                    {
                        // The forms are copied with ToList before the loop, because setting
                        // DialogResult closes a modal dialog and can change OpenForms while it is
                        // walked.
                        foreach (FormConfirmDeletion box in Application.OpenForms.OfType<FormConfirmDeletion>().Where(f => f.Visible).ToList())
                        {
                            questions++;
                            box.DialogResult = DialogResult.Yes;
                        }
                    };
                    // A WinForms Timer ticks on the UI thread, so it can answer the prompt only
                    // while the prompt's own message loop runs, which the key press below enters.
                    timer.Start();
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    object view = typeof(FormMain).GetField("m_formMonthView", flags).GetValue(main);
                    Control month = (Control)view.GetType().GetField("ultraMonthViewSingle", flags).GetValue(view);
                    // OnKeyDown is protected on Control, so it is called through reflection to
                    // deliver the Delete key as the control would receive it.
                    typeof(Control).GetMethod("OnKeyDown", flags).Invoke(month, new object[] { new KeyEventArgs(Keys.Delete) });
                    // The timer stops as soon as the key is handled, so no later dialog is
                    // answered by it.
                    timer.Stop();

                    Assert.Equal(1, questions);
                    Assert.Null(Utilities.GetAppointmentFromId(uid));
                    main.Undo();
                    Assert.NotNull(Utilities.GetAppointmentFromId(uid));
                    main.DeleteCalendar(calendar, false, false);
                }
            }
            finally
            {
                // Runs even when an assertion above fails.
                ProgramSettings.ShowDeletionPrompt = prompt;
            }
        }

        [Fact]
        public void UndoPutsBackADeletedOccurrenceOfARecurringEvent()
        {
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewCalendar("Series", "", false, false, false);
                Appointment root = main.CreateNewEvent(calendar);
                root.StartDateTime = new DateTime(2027, 6, 7, 9, 0, 0);
                root.EndDateTime = new DateTime(2027, 6, 7, 10, 0, 0);
                // A daily pattern gives an occurrence on each day after the 7th, so the 9th holds
                // one occurrence at 9:00.
                root.Recurrence = new AppointmentRecurrence();
                root.Recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                main.CalendarInfo.Appointments.Add(root);
                DateTime day = new DateTime(2027, 6, 9);
                // The range runs from midnight to one tick before the next midnight, so only the
                // 9th is counted, and the owner filter ignores events of other calendars.
                Func<int> onTheDay = () => main.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)).Cast<Appointment>().Count(a => a.Owner == calendar);
                Appointment occurrence = main.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)).Cast<Appointment>().Single(a => a.Owner == calendar);

                // DeleteEvents returns a task whose Result, which blocks until it finishes, is the
                // number of events deleted; one occurrence is expected.
                Assert.Equal(1, main.DeleteEvents(new[] { occurrence }, false, true).Result);
                Assert.Equal(0, onTheDay());
                main.Undo();

                // Undo brings the occurrence back at the series time, 9:00 on the 9th.
                Assert.Equal(1, onTheDay());
                Assert.Equal(new DateTime(2027, 6, 9, 9, 0, 0), main.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)).Cast<Appointment>().Single(a => a.Owner == calendar).StartDateTime);
                main.DeleteCalendar(calendar, false, false);
            }
        }
    }
}
