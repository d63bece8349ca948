// Undo of a calendar edit through UndoEditCalendar: rename to DataTests.Undo.cs once UndoEditCalendar.cs
// builds (it lands with the desktop-calendar cycle: FormMain.Panes.cs, ControlCalendarItems).
using System;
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

        [Fact]
        public void UndoPutsBackAnEventDraggedToAnotherDayInTheMonthView()
        {
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewCalendar("Moves", "", false, false, false);
                Appointment appointment = main.CreateNewEvent(calendar);
                appointment.StartDateTime = new DateTime(2027, 5, 3, 9, 0, 0);
                appointment.EndDateTime = new DateTime(2027, 5, 3, 10, 0, 0);
                main.CalendarInfo.Appointments.Add(appointment);
                string uid = Utilities.GetEventData(appointment).UID;

                // The month view drags the event to the next day as the mouse does: the drag
                // begins, the event moves, it is dropped.
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                object view = typeof(FormMain).GetField("m_formMonthView", flags).GetValue(main);
                object month = view.GetType().GetField("ultraMonthViewSingle", flags).GetValue(view);
                MethodInfo fire = typeof(ControlWithActivityBase).GetMethod("FireEvent", flags);
                ReadOnlyAppointmentsCollection dragged = (ReadOnlyAppointmentsCollection)typeof(ReadOnlyAppointmentsCollection)
                    .GetMethod("FromList", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { appointment } });
                fire.Invoke(month, new object[] { ControlWithActivityBaseEventIds.AppointmentsDragging, new AppointmentsDraggingEventArgs(
                    AppointmentDragPhase.Beginning, dragged, new DateTime(2027, 5, 3), new DateTime(2027, 5, 3), calendar, calendar, Keys.None) });
                appointment.StartDateTime = new DateTime(2027, 5, 4, 9, 0, 0);
                appointment.EndDateTime = new DateTime(2027, 5, 4, 10, 0, 0);
                fire.Invoke(month, new object[] { ControlWithActivityBaseEventIds.AppointmentsDragDrop, new AppointmentsDragDropEventArgs(
                    dragged, dragged, calendar, calendar, false) });

                main.Undo();

                Appointment back = Utilities.GetAppointmentFromId(uid);
                Assert.Equal(new DateTime(2027, 5, 3, 9, 0, 0), back.StartDateTime);
                Assert.Equal(new DateTime(2027, 5, 3, 10, 0, 0), back.EndDateTime);
                Assert.Same(calendar, back.Owner);
            }
        }
    }
}
