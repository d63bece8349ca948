/*
 * Tests the schedule library's timeline view and the program's ControlTimelineView by building a
 * calendar info with appointments, laying out the view's element tree and then reading or driving
 * it. CreateTimeline and ShowTimelineWithSelected size the view, set hourly columns and scroll
 * 8:00 of the fixed day into view. LaidOut forces layout and then gathers the elements of one
 * type. Mouse input goes to the root element's ProcessMouseDown, ProcessMouseMove and
 * ProcessMouseUp, at client points taken from element rectangles. The last test drives the main
 * form's timeline through protected Control handlers called by reflection, pumping messages so the
 * program's timers can run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;
using TimelineAppointmentElement = Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement;

namespace Selmezo.Tests
{
    /// <summary>
    /// The timeline view: appointments of the calendar info reach its element tree, and its
    /// visible range follows scrolling by the primary interval.
    /// </summary>
    public class TimelineTests
    {
        /// <summary>
        /// Every appointment and visible time in these tests is an hour offset from this one day,
        /// so the assertions compare exact DateTime values.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2025, 3, 12);

        /// <summary>
        /// Walks the tree depth first, parent before children, and adds every element of type T,
        /// including a T nested inside another T. An index such as slots[0] means the first match
        /// in this walk order.
        /// </summary>
        private static void Collect<T>(UIElement element, List<T> found) where T : UIElement
        {
            if (element is T)
                found.Add((T)element);
            foreach (UIElement child in element.ChildElements)
                Collect(child, found);
        }

        private static List<T> LaidOut<T>(UIElement root) where T : UIElement
        {
            // Builds the child elements at all levels before the walk, so the list reflects the
            // latest scroll, size or appointment change. Tests call LaidOut again after each
            // change for this reason, instead of reusing an earlier list.
            root.VerifyChildElements(true);
            List<T> found = new List<T>();
            Collect(root, found);
            return found;
        }

        /// <summary>
        /// Builds an unparented view; the layout tests need no form or handle, only a size for the
        /// elements to be arranged in.
        /// </summary>
        private static UltraTimelineView CreateTimeline(UltraCalendarInfo info)
        {
            UltraTimelineView view = new UltraTimelineView();
            view.CalendarInfo = info;
            // With one-hour slots a single scroll step moves the range by exactly one hour, and a
            // slot can be found by its whole-hour start such as 10:00. Without this the default of
            // 15 minutes applies, as the test further down shows.
            view.PrimaryInterval = new TimeInterval(1, TimeIntervalUnits.Hours);
            view.Size = new Size(900, 400);
            // Scrolls 8:00 into view, so appointments from 9:00 to 14:00 on the same day fall in
            // the visible range of the 900 pixel wide view.
            view.EnsureDateTimeVisible(Day.AddHours(8));
            return view;
        }

        [Fact]
        public void AppointmentsInTheVisibleRangeGetAppointmentElements()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment morning = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Morning");
            Appointment noon = info.Appointments.Add(Day.AddHours(12), Day.AddHours(13), "Noon");
            // This appointment is five days later, outside the visible range, so it must get no
            // element; this is why exactly two are expected below.
            info.Appointments.Add(Day.AddDays(5).AddHours(9), Day.AddDays(5).AddHours(10), "Next week");
            UltraTimelineView view = CreateTimeline(info);

            List<TimelineAppointmentElement> shown = LaidOut<TimelineAppointmentElement>(view.UIElement);

            Assert.Equal(2, shown.Count);
            Assert.Contains(shown, e => e.Appointment == morning);
            Assert.Contains(shown, e => e.Appointment == noon);
            // A zero-sized rectangle would count as an element but draw nothing, so every element
            // must have real area.
            Assert.All(shown, e => Assert.True(e.Rect.Width > 0 && e.Rect.Height > 0));
            TimelineAppointmentElement morningElement = shown.Find(e => e.Appointment == morning);
            TimelineAppointmentElement noonElement = shown.Find(e => e.Appointment == noon);
            // Positions follow time from left to right: the 9:00 element starts left of the 12:00
            // one.
            Assert.True(morningElement.Rect.Left < noonElement.Rect.Left);
        }

        [Fact]
        public void ScrollingForwardOneIntervalMovesTheVisibleRangeByThePrimaryInterval()
        {
            UltraTimelineView view = CreateTimeline(new UltraCalendarInfo());
            // Lays the view out before reading the range, so the start compared below is the one
            // actually shown after EnsureDateTimeVisible.
            view.UIElement.VerifyChildElements(true);
            DateTime before = view.VisibleDateTimeRange.StartDateTime;

            // PerformAction returns whether the action was carried out; a false result would leave
            // the range unchanged and fail the next line with a less clear message.
            Assert.True(view.PerformAction(UltraTimelineViewAction.ScrollForwardOneInterval));
            Assert.Equal(before.AddHours(1), view.VisibleDateTimeRange.StartDateTime);

            // Scrolling back one interval must return to the exact start, so the two steps are
            // symmetric.
            Assert.True(view.PerformAction(UltraTimelineViewAction.ScrollBackwardOneInterval));
            Assert.Equal(before, view.VisibleDateTimeRange.StartDateTime);
        }

        [Fact]
        public void ColumnHeadersShowTheirColumnsAndRaiseColumnHeaderInitializing()
        {
            UltraTimelineView view = CreateTimeline(new UltraCalendarInfo());
            List<DateTime> initialized = new List<DateTime>();
            // The handler is attached before layout, because the event is raised while the headers
            // are built.
            view.ColumnHeaderInitializing += (sender, e) => initialized.Add(e.DateTimeRange.StartDateTime);

            List<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement> headers =
                LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderUIElement>(view.UIElement);

            Assert.NotEmpty(headers);
            // One event per header element laid out: the counts match only if no header is built
            // without the event, or twice.
            Assert.Equal(headers.Count, initialized.Count);
            DateTimeRange visible = view.VisibleDateTimeRange;
            // One of the headers starts exactly at the first visible time, so the headers line up
            // with the visible range.
            Assert.Contains(headers, h => h.StartTime == visible.StartDateTime);
            Assert.All(headers, h => Assert.True(h.EndTime > h.StartTime && h.Rect.Width > 0));
        }

        [Fact]
        public void ClickOnATimeSlotSelectsItsRange()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            UltraTimelineView view = CreateTimeline(info);
            SelectedDateTimeRangeChangedEventArgs changed = null;
            view.SelectedDateTimeRangeChanged += (sender, e) => changed = e;
            Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement slot =
                LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement>(view.UIElement)
                    .Find(e => e.DateTimeRange.StartDateTime == Day.AddHours(10));
            Assert.NotNull(slot);
            // The click point is the centre of the slot, away from its edges, so the press cannot
            // land on a neighbouring slot.
            Point middle = new Point(slot.Rect.X + slot.Rect.Width / 2, slot.Rect.Y + slot.Rect.Height / 2);

            ((ControlUIElementBase)view.UIElement).ProcessMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));
            ((ControlUIElementBase)view.UIElement).ProcessMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));

            Assert.NotNull(view.SelectedDateTimeRange);
            Assert.Equal(Day.AddHours(10), view.SelectedDateTimeRange.StartDateTime);
            // The selection starts at the clicked slot and ends before 11:00, so the click selects
            // within that one slot and does not reach the next hour.
            Assert.True(view.SelectedDateTimeRange.EndDateTime < Day.AddHours(11));
            Assert.NotNull(changed);
        }

        [Fact]
        public void WithoutAnAssignedPrimaryIntervalTimeSlotsSpanFifteenMinutes()
        {
            UltraTimelineView view = new UltraTimelineView();
            view.CalendarInfo = new UltraCalendarInfo();

            // No PrimaryInterval is assigned, so both the interval and the resolved minimum resize
            // step read 15 minutes.
            Assert.Equal(TimeSpan.FromMinutes(15), view.PrimaryInterval.NormalSpan);
            Assert.Equal(TimeSpan.FromMinutes(15), view.MinimumAppointmentResizeDurationResolved);

            view.Size = new Size(900, 400);
            view.EnsureDateTimeVisible(Day.AddHours(8));
            List<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement> slots =
                LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement>(view.UIElement);
            Assert.True(slots.Count > 1);
            // The second slot in walk order starts 15 minutes after the first, so a slot spans the
            // default interval. For example, 8:00 is followed by 8:15.
            Assert.Equal(slots[0].DateTimeRange.StartDateTime.AddMinutes(15), slots[1].DateTimeRange.StartDateTime);
        }

        [Fact]
        public void ClickOnAnAppointmentSelectsItInTheCalendarInfo()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Morning");
            // The noon appointment spans two hours, so its element is wide enough that the centre
            // point lies well inside it.
            Appointment noon = info.Appointments.Add(Day.AddHours(12), Day.AddHours(14), "Noon");
            UltraTimelineView view = CreateTimeline(info);
            TimelineAppointmentElement element = LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == noon);
            Point middle = new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Y + element.Rect.Height / 2);

            ((ControlUIElementBase)view.UIElement).ProcessMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));
            ((ControlUIElementBase)view.UIElement).ProcessMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, middle.X, middle.Y, 0));

            // Only the clicked appointment is selected; the 9:00 one, never clicked, must not be
            // in the collection.
            Assert.Equal(1, info.SelectedAppointments.Count);
            Assert.Same(noon, info.SelectedAppointments[0]);
        }

        [Fact]
        public void AnAppointmentAddedToTheCalendarShowsInAnOpenTimelineAtOnce()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            UltraTimelineView view = CreateTimeline(info);
            // The view starts with no appointment elements, so the element found after the Add
            // below can only come from it.
            Assert.Empty(LaidOut<TimelineAppointmentElement>(view.UIElement));

            Appointment added = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Added");

            // The same view is laid out again without being recreated, so the new appointment
            // reaches the open view directly through the calendar info's collection.
            Assert.Contains(LaidOut<TimelineAppointmentElement>(view.UIElement), e => e.Appointment == added);
            info.Appointments.Remove(added);
            Assert.Empty(LaidOut<TimelineAppointmentElement>(view.UIElement));
        }

        [Fact]
        public void DeletingAnAppointmentEditedInPlaceEndsItsEdit()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment appointment = info.Appointments.Add(Day.AddHours(9), Day.AddHours(10), "Edited");
            UltraTimelineView view = CreateTimeline(info);
            // Lays the view out first, so the appointment has an element before edit mode is
            // requested for it.
            LaidOut<TimelineAppointmentElement>(view.UIElement);
            // EnterEditMode is given no appointment, so the appointment it is expected to edit is
            // selected first.
            info.SelectedAppointments.Add(appointment);
            Assert.True(view.PerformAction(UltraTimelineViewAction.EnterEditMode));
            Assert.Same(appointment, ((IEmbeddableEditorOwner)view).ActivityInEditMode);

            info.Appointments.Remove(appointment);

            // Removing the appointment from the calendar info ends the in-place edit, so no editor
            // is left open on an appointment that is gone.
            Assert.Null(((IEmbeddableEditorOwner)view).ActivityInEditMode);
        }

        [Fact]
        public void ScrollingForwardMovesTheTimeSlotsAndTheAppointmentsWithTheVisibleRange()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment appointment = info.Appointments.Add(Day.AddHours(10), Day.AddHours(11), "Ten");
            UltraTimelineView view = CreateTimeline(info);
            // Records the element's left edge before scrolling, for comparing with its position
            // after one step.
            int before = LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == appointment).Rect.Left;

            Assert.True(view.PerformAction(UltraTimelineViewAction.ScrollForwardOneInterval));

            List<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement> slots =
                LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement>(view.UIElement);
            // After the scroll, the first slot in walk order starts at the new visible start.
            Assert.Equal(view.VisibleDateTimeRange.StartDateTime, slots[0].DateTimeRange.StartDateTime);
            // The appointment moves left by one slot width, the same one-hour step as the range.
            // For example, 60 px wide slots move an element from left 300 to 240.
            Assert.Equal(before - slots[0].Rect.Width, LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == appointment).Rect.Left);
        }

        [Fact]
        public void OnlyTheEdgesOfAnAppointmentResizeIt()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment appointment = info.Appointments.Add(Day.AddHours(10), Day.AddHours(12), "Resize");
            UltraTimelineView view = CreateTimeline(info);
            TimelineAppointmentElement element = LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == appointment);
            Rectangle rect = element.Rect;
            int y = rect.Y + rect.Height / 2;

            // The centre of the element is not a resize area; the edges are. Right - 1 is used
            // because Rectangle.Right is the first pixel outside the element.
            Assert.False(element.PointInAdjustableArea(new Point(rect.X + rect.Width / 2, y)));
            Assert.True(element.PointInAdjustableArea(new Point(rect.Right - 1, y)));
            Assert.True(element.PointInAdjustableArea(new Point(rect.Left, y)));
        }

        /// <summary>
        /// A program timeline (hourly columns 60 px wide) with an appointment from 10:00 to 12:00,
        /// selected, on a shown form.
        /// </summary>
        private static ControlTimelineView ShowTimelineWithSelected(Form form, UltraCalendarInfo info, Appointment appointment)
        {
            // Uses the program's own timeline control, on a real shown form, because the drag
            // tests below need a window handle and screen coordinates.
            ControlTimelineView view = new ControlTimelineView();
            view.CalendarInfo = info;
            view.PrimaryInterval = new TimeInterval(1, TimeIntervalUnits.Hours);
            // A fixed width of 60 px per hour lets the drag distances below be converted into
            // whole hours.
            view.ColumnWidth = 60;
            view.Dock = DockStyle.Fill;
            form.ClientSize = new Size(900, 400);
            form.Controls.Add(view);
            form.Show();
            view.EnsureDateTimeVisible(Day.AddHours(8));
            // The appointment is selected after the form is shown and scrolled, so it is selected
            // when the drag tests start and its grab handles exist.
            info.SelectedAppointments.Add(appointment);
            return view;
        }

        private static Point Middle(Rectangle rect)
        {
            // Integer division rounds the centre down, which still lies inside any rectangle at
            // least one pixel wide.
            return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        /// <summary>Holds the left button down (or lets it go) as the strategy of a drag reads it (Mono's X11 mouse state).</summary>
        private static void HoldLeftButton(bool down)
        {
            // Sets the static MouseState field of the Windows Forms X11 platform type by
            // reflection, so code that reads the current mouse buttons sees the left one held
            // during a synthetic drag.
            typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, down ? MouseButtons.Left : MouseButtons.None);
        }

        [Fact]
        public void DraggingTheEndGrabHandleOfASelectedAppointmentMovesItsEndToTheSlotUnderTheMouse()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment appointment = info.Appointments.Add(Day.AddHours(10), Day.AddHours(12), "Handle");
            using (Form form = new Form())
            {
                ControlTimelineView view = ShowTimelineWithSelected(form, info, appointment);
                List<AppointmentResizingEventArgs> resizing = new List<AppointmentResizingEventArgs>();
                AppointmentResizedEventArgs resized = null;
                view.AppointmentResizing += (sender, e) => resizing.Add(e);
                view.AppointmentResized += (sender, e) => resized = e;
                TimelineAppointmentElement element = LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == appointment);
                Infragistics.Win.UltraWinSchedule.TimelineView.ActivityGrabHandleUIElement handle =
                    LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.ActivityGrabHandleUIElement>(view.UIElement).Find(h => h.Rect.Left >= element.Rect.Right);
                Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement slot =
                    LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement>(view.UIElement).Find(e => e.DateTimeRange.StartDateTime == Day.AddHours(13));
                Point press = Middle(handle.Rect);
                // Aims a third of the way into the 13:00 slot, on the handle's row, so the point
                // is clearly inside that slot and not on its border.
                Point target = new Point(slot.Rect.X + slot.Rect.Width / 3, press.Y);
                ControlUIElementBase main = (ControlUIElementBase)view.UIElement;

                // The mouse stays inside the view, so the view does not scroll while the handle is dragged.
                Cursor.Position = view.PointToScreen(target);

                // A click on the start edge, and one on the handle (it lies in the slot after the end), change nothing.
                main.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, element.Rect.Left, press.Y, 0));
                // A click with no drag in between, first on the start edge and then on the handle,
                // must leave the end at 12:00 and raise no resized event.
                main.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, element.Rect.Left, press.Y, 0));
                main.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0));
                main.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0));
                Assert.Equal(Day.AddHours(12), appointment.EndDateTime);
                Assert.Null(resized);

                // Press on the handle, move to the target and release: the end jumps to the end of
                // the slot under the mouse, 13:00 to 14:00.
                main.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0));
                main.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, target.X, target.Y, 0));
                main.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, target.X, target.Y, 0));

                // The start stays at 10:00, so only the end was adjusted, as the AdjustEndDateTime
                // resize type asserted next confirms.
                Assert.Equal(Day.AddHours(10), appointment.StartDateTime);
                Assert.Equal(Day.AddHours(14), appointment.EndDateTime);
                Assert.Contains(resizing, e => e.Phase == AppointmentResizePhase.Beginning && e.ResizeType == AppointmentResizeType.AdjustEndDateTime);
                Assert.NotNull(resized);
                Assert.Same(appointment, resized.Appointment);
            }
        }

        [Fact]
        public void DraggingTheMiddleOfASelectedAppointmentMovesStartAndEndByTheSameWholeSlots()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment appointment = info.Appointments.Add(Day.AddHours(10), Day.AddHours(12), "Move");
            using (Form form = new Form())
            {
                ControlTimelineView view = ShowTimelineWithSelected(form, info, appointment);
                List<AppointmentDragPhase> phases = new List<AppointmentDragPhase>();
                AppointmentsDragDropEventArgs dropped = null;
                view.AppointmentsDragging += (sender, e) => phases.Add(e.Phase);
                view.AppointmentsDragDrop += (sender, e) => dropped = e;
                TimelineAppointmentElement element = LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == appointment);
                Point press = Middle(element.Rect);
                ControlUIElementBase main = (ControlUIElementBase)view.UIElement;

                // Holds the button down before the press, so the drag sees a held button from its
                // first move.
                HoldLeftButton(true);
                try
                {
                    main.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0));
                    // Three and a half columns to the right: the drag moves by three whole hours.
                    for (int dx = 10; dx <= 210; dx += 20)
                        main.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, press.X + dx, press.Y, 0));
                    // Releases the button before the mouse-up, so the drag finishes on this
                    // release.
                    HoldLeftButton(false);
                    main.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, press.X + 210, press.Y, 0));
                }
                finally
                {
                    // Releasing again here keeps the held button from outlasting the test if a
                    // step above throws.
                    HoldLeftButton(false);
                }

                // Start and end both move by three hours, 10:00 to 13:00 and 12:00 to 15:00, so
                // the half column left over is dropped and the two hours of length are kept.
                Assert.Equal(Day.AddHours(13), appointment.StartDateTime);
                Assert.Equal(Day.AddHours(15), appointment.EndDateTime);
                // The drag phases arrive in order: Beginning first, at least one Moving, Ending
                // last.
                Assert.Equal(AppointmentDragPhase.Beginning, phases[0]);
                Assert.Contains(AppointmentDragPhase.Moving, phases);
                Assert.Equal(AppointmentDragPhase.Ending, phases[phases.Count - 1]);
                Assert.NotNull(dropped);
                Assert.Same(appointment, dropped.Appointments[0]);
            }
        }

        [Fact]
        public void DraggingTheRightEdgeOfAColumnToTheLeftNarrowsTheColumns()
        {
            UltraTimelineView view = CreateTimeline(new UltraCalendarInfo());
            // Column sizing lets the right edge of a column be dragged; the width is set to 60
            // before layout, so the first reading is known.
            view.ColumnSizing = TimelineViewColumnSizing.Column;
            view.ColumnWidth = 60;
            Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement slot =
                LaidOut<Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotUIElement>(view.UIElement)[1];
            int before = slot.Rect.Width;
            // Right - 1 is the last pixel inside the slot, on its resize edge.
            Point edge = new Point(slot.Rect.Right - 1, slot.Rect.Y + slot.Rect.Height / 2);
            ControlUIElementBase main = (ControlUIElementBase)view.UIElement;

            main.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, edge.X, edge.Y, 0));
            main.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, edge.X - 10, edge.Y, 0));
            main.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, edge.X - 10, edge.Y, 0));

            Assert.Equal(60, before);
            // Dragging 10 px to the left narrows the shared column width from 60 to 50.
            Assert.Equal(50, view.ColumnWidth);
        }

        [Fact]
        public void DoubleClickOnAnEventInTheMainWindowsTimelineOpensTheEditorAndStartsNoInPlaceEdit()
        {
            // Loads the English language file before the main form is built, because its screens
            // fill lists from the current language.
            TestLanguage.UseEnglish();
            using (FormMain form = new FormMain())
            {
                // The test form replaces the program's main form for the test and the previous one
                // is put back in the finally block, so later tests see the same state as before.
                FormMain previous = Pribedex.Applications.Selmezo.Utilities.MainForm;
                Pribedex.Applications.Selmezo.Utilities.MainForm = form;
                // A unique name keeps this calendar apart from calendars left by earlier tests in
                // the same main form.
                Owner calendar = form.CreateNewCalendar("Timeline " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // Reads the private library timeline out of the main form's timeline window,
                    // so the test can lay it out and send it input.
                    UltraTimelineView view = (UltraTimelineView)typeof(FormTimelineView).GetField("ultraTimelineView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.TimelineView);
                    Appointment appointment = form.CreateNewEvent(calendar);
                    appointment.Subject = "Dentist";
                    appointment.StartDateTime = DateTime.Today.AddHours(10);
                    appointment.EndDateTime = DateTime.Today.AddHours(12);
                    // The event spans 10:00 to 12:00 today, so the test uses the dates the main
                    // form shows.
                    form.CalendarInfo.Appointments.Add(appointment);
                    // The calendars that earlier tests left may fill the view: the new one's row is scrolled in.
                    view.EnsureOwnerVisible(calendar);
                    view.EnsureDateTimeVisible(appointment.StartDateTime);
                    TimelineAppointmentElement element = LaidOut<TimelineAppointmentElement>(view.UIElement).Find(e => e.Appointment == appointment);
                    Point middle = new Point(element.Rect.X + element.Rect.Width / 2, element.Rect.Y + element.Rect.Height / 2);
                    DisplayAppointmentDialogEventArgs asked = null;
                    // Records the library's request to show its own appointment dialog. The
                    // assertions below expect that request to be cancelled and the program's event
                    // editor opened instead.
                    form.CalendarInfo.BeforeDisplayAppointmentDialog += (sender, e) => asked = e;

                    // What the control gets from a double click: press, click, release, press, double click, release.
                    MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                    MethodInfo mouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                    MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    MouseEventArgs first = new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0);
                    MouseEventArgs second = new MouseEventArgs(MouseButtons.Left, 2, middle.X, middle.Y, 0);
                    // Calls the protected handlers in the order Windows Forms raises them for a
                    // double click. The second press carries a click count of 2.
                    mouseDown.Invoke(view, new object[] { first });
                    click.Invoke(view, new object[] { first });
                    mouseUp.Invoke(view, new object[] { first });
                    mouseDown.Invoke(view, new object[] { second });
                    doubleClick.Invoke(view, new object[] { second });
                    mouseUp.Invoke(view, new object[] { second });
                    // Pumps messages until the double-click time plus a margin has passed, so any
                    // timer started by the first click has had a chance to run and the editor to
                    // open.
                    DateTime until = DateTime.Now.AddMilliseconds(SystemInformation.DoubleClickTime + 300);
                    while (DateTime.Now < until)
                        Application.DoEvents();

                    FormEvent editor = null;
                    foreach (Form open in Application.OpenForms)
                        editor = open as FormEvent ?? editor;
                    // The editor is closed before the assertions, so a failing assertion does not
                    // leave it open for later tests.
                    if (editor != null)
                    {
                        // No question about saving on close (the editor counts its own filling-in as a change).
                        typeof(FormEvent).GetField("m_dirtyFlag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, false);
                        editor.Close();
                        editor.Dispose();
                    }
                    // The dialog request came for this appointment and was cancelled, an editor
                    // opened, and the double click started no in-place edit.
                    Assert.NotNull(asked);
                    Assert.Same(appointment, asked.Appointment);
                    Assert.True(asked.Cancel);
                    Assert.NotNull(editor);
                    Assert.Null(((IEmbeddableEditorOwner)view).ActivityInEditMode);

                    // A single click on the selected event still edits its title in place, once the double click time has passed
                    // (from a timer, which a slow or loaded machine may run late); only a selected event is edited by a click.
                    if (!appointment.Selected)
                        form.CalendarInfo.SelectedAppointments.Add(appointment);
                    mouseDown.Invoke(view, new object[] { first });
                    click.Invoke(view, new object[] { first });
                    mouseUp.Invoke(view, new object[] { first });
                    // Waits until edit mode starts, for up to 10 seconds beyond the double-click
                    // time, because the edit starts from a timer that a loaded machine may run
                    // late.
                    until = DateTime.Now.AddMilliseconds(SystemInformation.DoubleClickTime + 10000);
                    while (((IEmbeddableEditorOwner)view).ActivityInEditMode == null && DateTime.Now < until)
                        Application.DoEvents();
                    Assert.Same(appointment, ((IEmbeddableEditorOwner)view).ActivityInEditMode);
                    ((IEmbeddableEditorOwner)view).ExitEditMode(true, false);
                }
                finally
                {
                    // Deletes the test's calendar and puts back the previous main form, even if an
                    // assertion failed.
                    form.DeleteCalendar(calendar, false, false);
                    Pribedex.Applications.Selmezo.Utilities.MainForm = previous;
                }
            }
        }
    }
}
