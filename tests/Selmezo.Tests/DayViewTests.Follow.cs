using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;
using AppointmentUIElement = Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement;

namespace Selmezo.Tests
{
    /// <summary>
    /// The day view answers a double click and a drag on an appointment, and the main window's
    /// views follow its View menu's state tools.
    /// </summary>
    public class DayViewFollowTests
    {
        private static readonly DateTime Day = new DateTime(2025, 3, 12);

        private static UltraDayView CreateDayView(UltraCalendarInfo info, int days)
        {
            info.ActiveDay = info.GetDay(Day, true);
            UltraDayView dayView = new UltraDayView();
            dayView.CalendarInfo = info;
            dayView.Size = new Size(700, 600);
            if (days > 1)
                info.SelectedDateRanges.Add(Day, Day.AddDays(days - 1));
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];
            return dayView;
        }

        private static AppointmentUIElement ElementOf(UltraDayView dayView, Appointment appointment)
        {
            dayView.UIElement.VerifyChildElements(true);
            return (AppointmentUIElement)dayView.UIElement.GetDescendant(typeof(AppointmentUIElement), appointment);
        }

        [Fact]
        public void DoubleClickOnAnAppointmentShowsItsDialog()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Meeting");
            UltraDayView dayView = CreateDayView(info, 1);
            Rectangle rect = ElementOf(dayView, meeting).Rect;
            List<Appointment> shown = new List<Appointment>();
            info.BeforeDisplayAppointmentDialog += (sender, e) => { shown.Add(e.Appointment); e.Cancel = true; };

            // On the subject's text, as a user double-clicks an event.
            dayView.UIElement.ProcessDoubleClick(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));

            Assert.Equal(new[] { meeting }, shown);
        }
    }
}
