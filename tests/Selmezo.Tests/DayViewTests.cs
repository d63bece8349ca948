/*
 * Exercises the schedule library's day view directly: layout of appointments and time slots,
 * selection by mouse and keys, in-place edit, resize, deletion, scrolling and columns shared by
 * calendars. One test instead drives the main window's week view. CreateDayView makes the fixed
 * Day the active day and gives the view a 500 by 600 size; the other test class reuses it and Day.
 * LaidOut rebuilds the element tree and walks it depth first, so every query sees the current
 * layout. Mouse turns a step number into a down, move or up, so gestures read as sequences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Appointments of the calendar info reach the day view's element tree after layout.
    /// </summary>
    public class DayViewTests
    {
        /// <summary>
        /// A fixed day keeps the times independent of the clock; other test classes share it.
        /// </summary>
        internal static readonly DateTime Day = new DateTime(2025, 3, 12);

        /// <summary>
        /// Pre-order walk: a parent is added before its children, so matches come in tree order,
        /// outermost first.
        /// </summary>
        private static void Collect<T>(UIElement element, List<T> found) where T : UIElement
        {
            if (element is T)
                found.Add((T)element);
            foreach (UIElement child in element.ChildElements)
                Collect(child, found);
        }

        /// <summary>
        /// Rebuilds the child elements first so the walk sees the tree for the view's current
        /// properties.
        /// </summary>
        private static List<T> LaidOut<T>(UIElement root) where T : UIElement
        {
            root.VerifyChildElements(true);
            List<T> found = new List<T>();
            Collect(root, found);
            return found;
        }

        internal static UltraDayView CreateDayView(UltraCalendarInfo info)
        {
            // Making Day the active day brings it into view, so appointments on Day get laid out.
            info.ActiveDay = info.GetDay(Day, true);
            UltraDayView dayView = new UltraDayView();
            dayView.CalendarInfo = info;
            dayView.Size = new Size(500, 600);
            return dayView;
        }

        [Fact]
        public void AppointmentOfTheVisibleDayGetsAnAppointmentElement()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Meeting");
            // A second appointment on the next day must get no element, which Assert.Single
            // checks.
            info.Appointments.Add(Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(10), "Tomorrow");
            UltraDayView dayView = CreateDayView(info);
            // Scrolls so 08:00 is the first slot, placing the 09:00 meeting inside the 600-pixel
            // height.
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];

            List<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement> shown =
                LaidOut<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>(dayView.UIElement);

            Assert.Single(shown);
            Assert.Same(meeting, shown[0].Appointment);
            // A positive height shows the element was given space, not merely created.
            Assert.True(shown[0].Rect.Height > 0);
        }

        [Fact]
        public void SelectedDayShowsItsSelectionInTheAllDayArea()
        {
            UltraDayView dayView = CreateDayView(new UltraCalendarInfo());
            // Selects the only visible day.
            dayView.SelectedVisibleDays.Add(dayView.VisibleDays[0]);

            Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaDayUIElement area =
                LaidOut<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaDayUIElement>(dayView.UIElement)
                    .Find(e => Day.Equals(e.GetContext(typeof(DateTime), false)));
            AppearanceData appearance = new AppearanceData();
            // Only the back colour is requested from the resolution.
            AppearancePropFlags requested = AppearancePropFlags.BackColor;
            area.ResolveAppearance(ref appearance, ref requested);

            Assert.NotEqual(Color.Transparent, appearance.BackColor);
        }

        [Fact]
        public void PressOnAnAppointmentSelectsIt()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Meeting");
            UltraDayView dayView = CreateDayView(info);
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];
            Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement element =
                LaidOut<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>(dayView.UIElement)[0];
            // Centre of the element; for example a rectangle at (60, 120) sized 400 by 40 gives
            // (260, 140).
            Point middle = new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Y + element.Rect.Height / 2);

            // Press and release at the same point with no move between make a click, not a drag.
            dayView.UIElement.ProcessMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));
            dayView.UIElement.ProcessMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));

            Assert.Equal(1, info.SelectedAppointments.Count);
            Assert.Same(meeting, info.SelectedAppointments[0]);
        }

        [Fact]
        public void ClickOnAnAppointmentAsksBeforeEditingIt()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Meeting");
            UltraDayView dayView = CreateDayView(info);
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];
            Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement element =
                LaidOut<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>(dayView.UIElement)[0];
            Point middle = new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Y + element.Rect.Height / 2);
            // Collects every appointment for which in-place editing is about to begin.
            List<Appointment> edited = new List<Appointment>();
            dayView.BeforeAppointmentEdited += (sender, e) => { edited.Add(e.Appointment); e.Cancel = true; };

            dayView.UIElement.ProcessMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));
            dayView.UIElement.ProcessMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));

            // The day view's own mouse-up rule starts in-place editing of a single clicked
            // appointment; the handler cancels, so the appointment is not left in edit mode.
            Assert.Equal(new[] { meeting }, edited);
            Assert.False(meeting.IsInEditMode);
        }

        /// <summary>
        /// Step 0 is a press, 1 a move and any other value a release; every step reports one click
        /// at the given point.
        /// </summary>
        private static void Mouse(UltraDayView dayView, System.Windows.Forms.MouseButtons button, Point at, int step)
        {
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(button, 1, at.X, at.Y, 0);
            if (step == 0)
                dayView.UIElement.ProcessMouseDown(e);
            else if (step == 1)
                dayView.UIElement.ProcessMouseMove(e);
            else
                dayView.UIElement.ProcessMouseUp(e);
        }

        [Fact]
        public void PressOnTheBottomEdgeStartsAResizeThatRaisesTheResizeEvents()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Meeting");
            UltraDayView dayView = CreateDayView(info);
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];
            Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement element =
                LaidOut<Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement>(dayView.UIElement)[0];
            List<string> raised = new List<string>();
            dayView.AppointmentResizing += (sender, e) => raised.Add("Resizing");
            dayView.AppointmentResized += (sender, e) => raised.Add("Resized");
            // A quarter of the one-hour element's height is the step; the move goes two steps,
            // half the element's height, below the edge.
            int slotHeight = element.Rect.Height / 4;
            // Two pixels above the bottom edge, where a press grabs the end for resizing.
            Point bottom = new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Bottom - 2);

            // The selection strategy reads the real mouse buttons while moving, so without a
            // pressed button the move does not change the end; press and release still run the
            // day view's resize start and end.
            Mouse(dayView, System.Windows.Forms.MouseButtons.Left, bottom, 0);
            Mouse(dayView, System.Windows.Forms.MouseButtons.Left, new Point(bottom.X, bottom.Y + 2 * slotHeight), 1);
            Mouse(dayView, System.Windows.Forms.MouseButtons.Left, new Point(bottom.X, bottom.Y + 2 * slotHeight), 2);

            // Contains, because the resizing event may be raised more than once.
            Assert.Contains("Resizing", raised);
            // The completed resize must be the last event raised.
            Assert.Equal("Resized", raised[raised.Count - 1]);
            // Both ends are unchanged, because the move had no real button pressed.
            Assert.Equal(Day.AddHours(10), meeting.EndDateTime);
            Assert.Equal(Day.AddHours(9), meeting.StartDateTime);
        }

        [Fact]
        public void DeleteActionAsksBeforeDeletingTheSelectedAppointments()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment meeting = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Meeting");
            Appointment other = info.Appointments.Add(Day.AddHours(12), Day.AddHours(13), "Other");
            UltraDayView dayView = CreateDayView(info);
            // Only the meeting is selected, so the other appointment must survive the delete.
            info.SelectedAppointments.Add(meeting);
            int asked = 0;
            // Counts the asks and turns off the prompt message, so the delete goes ahead without a
            // box waiting for input.
            dayView.BeforeAppointmentsDeleted += (sender, e) => { asked++; e.DisplayPromptMsg = false; };

            dayView.PerformAction(UltraDayViewAction.DeleteSelectedAppointments);

            Assert.Equal(1, asked);
            Assert.False(info.Appointments.Contains(meeting));
            Assert.True(info.Appointments.Contains(other));
        }

        [Fact]
        public void DayColumnShowsItsTimeSlotsFromTheFirstVisibleSlot()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            UltraDayView dayView = CreateDayView(info);
            // Scrolls so 07:00 is the first visible slot.
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(7))];

            List<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement> slots =
                LaidOut<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>(dayView.UIElement);

            Assert.NotEmpty(slots);
            // The first time slot element in tree order is the top one, so it starts at 07:00 on
            // Day.
            SelectableTimeSlot first = (SelectableTimeSlot)slots[0].SelectableItem;
            Assert.Equal(new TimeSpan(7, 0, 0), first.StartDateTime.TimeOfDay);
            Assert.Equal(Day, first.StartDateTime.Date);
        }

        [Fact]
        public void ShiftUpTwiceFromAClickedSlotSelectsItAndTheTwoSlotsAbove()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            UltraDayView dayView = CreateDayView(info);
            dayView.FirstVisibleTimeSlot = dayView.TimeSlots[dayView.TimeSlots.GetTimeSlotFromTime(Day.AddHours(8))];
            // The test takes the interval's integer value as the slot length in minutes.
            int interval = (int)dayView.TimeSlotInterval;
            Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement ten = LaidOut<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>(dayView.UIElement)
                .Find(t => ((SelectableTimeSlot)t.SelectableItem).StartDateTime == Day.AddHours(10));
            Point middle = new Point(ten.Rect.X + ten.Rect.Width / 2, ten.Rect.Y + ten.Rect.Height / 2);
            // Press and release on the 10:00 slot select it as the anchor for the key steps.
            Mouse(dayView, System.Windows.Forms.MouseButtons.Left, middle, 0);
            Mouse(dayView, System.Windows.Forms.MouseButtons.Left, middle, 2);

            // Shift held and control not, so each step extends the selection one slot up instead
            // of moving it.
            dayView.PerformKeyAction(UltraDayViewAction.PreviousTimeSlot, true, false);
            dayView.PerformKeyAction(UltraDayViewAction.PreviousTimeSlot, true, false);

            // With 30-minute slots, for example, the start is 10:00 less 60 minutes, 09:00, and
            // the end below is 10:00 plus 29 minutes, 10:29, the last minute of the anchor slot.
            Assert.Equal(Day.AddHours(10).AddMinutes(-2 * interval), dayView.SelectedTimeSlotRange.StartDateTime);
            Assert.Equal(Day.AddHours(10).AddMinutes(interval - 1), dayView.SelectedTimeSlotRange.EndDateTime);
        }

        [Fact]
        public void WeekViewScrollsUpFromItsOpeningHourByItsScrollBarAndTheUpKey()
        {
            using (Pribedex.Applications.Selmezo.FormMain form = new Pribedex.Applications.Selmezo.FormMain())
            {
                form.Show();
                // Pumps messages so the shown form finishes its first layout.
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    // ProcessViewToolClick is non-public, so reflection switches to the week view
                    // with the tool key.
                    typeof(Pribedex.Applications.Selmezo.FormMain).GetMethod("ProcessViewToolClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { "Week View" });
                    // Recomputes the week view's slots before its opening hour is read.
                    form.WeekView.UpdateTimeSlots();
                    UltraDayView dayView = form.WeekView.WeekViewCols;
                    TimeSpan opening = dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay;
                    // The view must open after midnight, or there would be no earlier slot to
                    // scroll up to.
                    Assert.True(opening > TimeSpan.Zero, "the week view opens at " + opening);

                    // The up arrow of the time slot scroll bar shows the slot before the opening one.
                    Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement bar = LaidOut<Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement>(dayView.UIElement).Find(b => b.Orientation == System.Windows.Forms.Orientation.Vertical);
                    // The vertical scroll bar moves through the time slots.
                    Assert.NotNull(bar);
                    // Two pixels below the bar's top edge, on its up arrow.
                    Point arrow = new Point(bar.Rect.X + bar.Rect.Width / 2, bar.Rect.Y + 2);
                    Mouse(dayView, System.Windows.Forms.MouseButtons.Left, arrow, 0);
                    Mouse(dayView, System.Windows.Forms.MouseButtons.Left, arrow, 2);
                    TimeSpan afterBar = dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay;
                    // Strictly earlier, proving the arrow scrolled at least one slot.
                    Assert.True(afterBar < opening, "after the scroll bar's up arrow the first slot is " + afterBar);

                    // Up pressed on the first visible slot scrolls one slot further up.
                    Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement top = LaidOut<Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement>(dayView.UIElement)
                        .Find(t => ((SelectableTimeSlot)t.SelectableItem).StartDateTime.TimeOfDay == afterBar);
                    // Centre of the slot that is now first visible.
                    Point middle = new Point(top.Rect.X + top.Rect.Width / 2, top.Rect.Y + top.Rect.Height / 2);
                    // Clicking the top slot selects it, so Up moves from there.
                    Mouse(dayView, System.Windows.Forms.MouseButtons.Left, middle, 0);
                    Mouse(dayView, System.Windows.Forms.MouseButtons.Left, middle, 2);
                    System.Windows.Forms.KeyEventArgs up = new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Up);
                    // OnKeyDown is protected on Control, so reflection calls it to deliver Up as
                    // if pressed on the view.
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dayView, new object[] { up });
                    Assert.True(dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay < afterBar, "after Up the first slot is " + dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay);
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void WithoutGroupingTwoCalendarsShareOneColumnADay()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            info.Owners.Add("first", "First");
            info.Owners.Add("second", "Second");
            UltraDayView dayView = CreateDayView(info);
            // Without grouping, all calendars' appointments share each day's column.
            dayView.GroupingStyle = DayViewGroupingStyle.NoGrouping;

            dayView.UIElement.VerifyChildElements(true);

            // More than one visible calendar is needed, or the column counts would equal the day
            // count anyway.
            Assert.True(info.VisibleOwners.Count > 1);
            Assert.Equal(dayView.VisibleDays.Count, dayView.LogicalColumnCount);
            // Columns in view match the logical columns, one per visible day.
            Assert.Equal(dayView.VisibleDays.Count, dayView.InViewColumns.Count);
        }
    }
}
