/*
 * Checks a standalone day view's answer to a double click and a drag, and that the main window's
 * View menu items set its month, day and week views. The first two tests build their own calendar
 * info and day view through DayViewTests' shared day and factory. They size and scroll the view so
 * the appointments lie in view. ElementOf forces layout before each lookup, so rectangles reflect
 * the current state. The last test drives a real main form and restores in finally the three
 * program settings its menu items may change.
 */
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
        /// <summary>
        /// Shared with DayViewTests so the factory's active day and these appointments agree.
        /// </summary>
        private static readonly DateTime Day = DayViewTests.Day;

        private static UltraDayView CreateDayView(UltraCalendarInfo info, int days)
        {
            UltraDayView dayView = DayViewTests.CreateDayView(info);
            // Wider than the factory's 500 pixels, leaving room for several day columns.
            dayView.Size = new Size(700, 600);
            // With days 3 the range runs from Day to Day plus 2, giving three day columns; one day
            // adds no range.
            if (days > 1)
                info.SelectedDateRanges.Add(Day, Day.AddDays(days - 1));
            // Scrolls so 08:00 is the top slot and the later appointments are laid out in view.
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];
            return dayView;
        }

        private static AppointmentUIElement ElementOf(UltraDayView dayView, Appointment appointment)
        {
            dayView.UIElement.VerifyChildElements(true);
            // GetDescendant gives null when the appointment has no element; the cast keeps it null
            // and callers then fail on Rect.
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
            // Records each appointment and cancels, so no modal dialog opens during the test.
            info.BeforeDisplayAppointmentDialog += (sender, e) => { shown.Add(e.Appointment); e.Cancel = true; };

            // On the subject's text, as a user double-clicks an event.
            dayView.UIElement.ProcessDoubleClick(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));

            Assert.Equal(new[] { meeting }, shown);
        }

        [Fact]
        public void DraggedAppointmentMovesByTheDistanceFromTheGrabbedSlot()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(14), Day.AddHours(15).AddMinutes(30), "Meeting");
            UltraDayView dayView = CreateDayView(info, 3);
            Rectangle rect = ElementOf(dayView, meeting).Rect;
            // One sixth of the height above the bottom of a 14:00 to 15:30 element is about 15:15,
            // inside the 15:00 slot, which sets the grab offset.
            Point grab = new Point(rect.X + rect.Width / 2, rect.Bottom - rect.Height / 6);
            // The drop column is the third visible day, Day plus 2.
            Rectangle day = dayView.UIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayUIElement), Day.AddDays(2)).Rect;
            Rectangle slot = dayView.UIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement),
                dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(10))]).Rect;
            info.SelectedAppointments.Add(meeting);
            // Used through ISelectionManager so the test can drive drag start, move and end
            // directly.
            ISelectionManager manager = dayView;

            // The selection strategy's drag: started where the press was, moved to 10:00 two days on.
            Assert.True(manager.OnDragStart(meeting, grab));
            // Drop point: centre of Day plus 2's column across and centre of the 10:00 slot down.
            MouseMessageInfo move = new MouseMessageInfo(MouseButtons.Left, MouseMessageType.Move, day.X + day.Width / 2, slot.Y + slot.Height / 2);
            manager.OnDragMove(ref move);
            manager.OnDragEnd(false);

            // Grabbed in the 15:00 slot, so the start lands an hour before the slot it was dropped on.
            Assert.Equal(Day.AddDays(2).AddHours(9), meeting.StartDateTime);
            // The 90-minute length is kept: 09:00 plus 1:30 gives 10:30.
            Assert.Equal(Day.AddDays(2).AddHours(10).AddMinutes(30), meeting.EndDateTime);
        }

        [Fact]
        public void MainWindowViewsFollowTheWeeksAndTimeSlotLengthItems()
        {
            // Saved first because finally writes these values back after the menu items run.
            string daySlots = ProgramSettings.TimeSlotIntervalDayView, weekSlots = ProgramSettings.TimeSlotIntervalWeekView;
            int weeks = ProgramSettings.MonthViewWeekCount;
            using (FormMain form = new FormMain())
            {
                form.Show();
                try
                {
                    // Items are checked by caption, and the views' properties are read straight
                    // after, without pumping messages.
                    form.CheckMenuItem("2 Weeks");
                    form.CheckMenuItem("Day View Time Slot Length 5 Minutes");
                    form.CheckMenuItem("Week View Time Slot Length 15 Minutes");

                    Assert.Equal(2, form.MonthView.MonthView.VisibleWeeks);
                    Assert.Equal(TimeSlotInterval.FiveMinutes, form.DayView.DayView.TimeSlotInterval);
                    Assert.Equal(TimeSlotInterval.FifteenMinutes, form.WeekView.WeekViewCols.TimeSlotInterval);
                }
                finally
                {
                    form.Hide();
                    ProgramSettings.TimeSlotIntervalDayView = daySlots;
                    ProgramSettings.TimeSlotIntervalWeekView = weekSlots;
                    ProgramSettings.MonthViewWeekCount = weeks;
                }
            }
        }
    }
}
