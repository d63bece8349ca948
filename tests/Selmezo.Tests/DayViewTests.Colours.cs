/*
 * Runs the real main window through three scenarios: a day-view event filled with its calendar's
 * header colour, a week-view drag that begins on an unselected event, and a weekly print page that
 * changes once a midnight task is added. Each test puts its form into the global
 * Utilities.MainForm slot before creating a calendar. In finally it deletes that calendar and
 * restores the previous form, so later tests see the same global state. Calendar names carry a
 * fresh GUID so each run creates a distinct calendar. Layout is forced with Application.DoEvents
 * and VerifyChildElements before any element rectangle is read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;
using AppointmentUIElement = Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window's day and week views draw an event in its calendar's colours, as the month
    /// view does, and move it by a drag that starts on it; the weekly print shows what they show.
    /// </summary>
    public class DayViewColourTests
    {

        [Fact]
        public void DayView_FillsAnEventWithItsCalendarsColourUnderItsText()
        {
            using (FormMain form = new FormMain())
            {
                // Saved before the swap so finally can restore whatever form was registered
                // globally.
                FormMain previous = Pribedex.Applications.Selmezo.Utilities.MainForm;
                Pribedex.Applications.Selmezo.Utilities.MainForm = form;
                Owner calendar = form.CreateNewCalendar("Orange " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // A solid header with no gradient gives one exact ARGB value for the pixel check;
                // a gradient would vary the colour across the element.
                calendar.HeaderAppearance.BackColor = Color.Orange;
                calendar.HeaderAppearance.BackGradientStyle = GradientStyle.None;
                try
                {
                    // Shown so the views have a real size when they are laid out and drawn.
                    form.Show();
                    Appointment appointment = form.CreateNewEvent(calendar);
                    appointment.StartDateTime = DateTime.Today.AddHours(10);
                    appointment.EndDateTime = DateTime.Today.AddHours(11);
                    form.CalendarInfo.Appointments.Add(appointment);
                    // As after the event editor saved it: the event takes its calendar's look.
                    form.UpdateAppointmentAppearance(appointment);
                    // Shows today, so the 10:00 to 11:00 event falls in the visible day.
                    form.ShowDay(form.CalendarInfo.GetDay(DateTime.Today, true));
                    // Pumps pending messages so the view switch and its layout take effect before
                    // elements are queried.
                    Application.DoEvents();

                    UltraDayView dayView = form.DayView.DayView;
                    // Rebuilds the element tree so the lookup below sees the newly added
                    // appointment.
                    dayView.UIElement.VerifyChildElements(true);
                    // The appointment itself is the lookup context; if it was not laid out this is
                    // null and the next line throws.
                    UIElement element = dayView.UIElement.GetDescendant(typeof(AppointmentUIElement), appointment);
                    // The embedded editor element under the appointment holds its subject text,
                    // and its rectangle bounds the pixel probe.
                    UIElement subject = element.GetDescendant(typeof(EmbeddableUIElementBase));
                    using (Bitmap bitmap = new Bitmap(dayView.Width, dayView.Height))
                    {
                        // Draws the whole control, so the rectangles of the view's own elements
                        // index the bitmap directly.
                        dayView.DrawToBitmap(bitmap, new Rectangle(0, 0, dayView.Width, dayView.Height));

                        // Inside the subject's area, below and right of its text.
                        Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(subject.Rect.Right - 3, subject.Rect.Bottom - 3).ToArgb());
                    }
                }
                finally
                {
                    form.Hide();
                    // Removes the test calendar so it does not remain for other tests.
                    form.DeleteCalendar(calendar, false, false);
                    Pribedex.Applications.Selmezo.Utilities.MainForm = previous;
                }
            }
        }

        [Fact]
        public void WeekView_DragFromAnUnselectedEventStartsMovingIt()
        {
            using (FormMain form = new FormMain())
            {
                FormMain previous = Pribedex.Applications.Selmezo.Utilities.MainForm;
                Pribedex.Applications.Selmezo.Utilities.MainForm = form;
                Owner calendar = form.CreateNewCalendar("Drag " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    form.Show();
                    Appointment appointment = form.CreateNewEvent(calendar);
                    appointment.StartDateTime = DateTime.Today.AddHours(10);
                    appointment.EndDateTime = DateTime.Today.AddHours(11);
                    form.CalendarInfo.Appointments.Add(appointment);
                    // An empty selection makes this the unselected-event case the test is about.
                    form.CalendarInfo.SelectedAppointments.Clear();
                    // ProcessViewToolClick is non-public, so reflection calls it with the tool key
                    // "Week View" to switch views the way the toolbar does.
                    typeof(FormMain).GetMethod("ProcessViewToolClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { "Week View" });
                    Application.DoEvents();

                    UltraDayView weekView = form.WeekView.WeekViewCols;
                    weekView.UIElement.VerifyChildElements(true);
                    Rectangle rect = weekView.UIElement.GetDescendant(typeof(AppointmentUIElement), appointment).Rect;
                    // Centre of the element; for example a rectangle at (100, 200) sized 80 by 40
                    // gives (140, 220).
                    Point press = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    AppointmentDragPhase? phase = null;
                    // Only the first phase is kept, so later phases of the same drag cannot
                    // overwrite the Starting phase the assertion checks.
                    weekView.AppointmentsDragging += (sender, e) => { if (phase == null) phase = e.Phase; };

                    // Pressed on the event and moved past the drag threshold, as a drag begins.
                    weekView.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, press.X, press.Y, 0));
                    // The move reports button 0 clicks and shifts 20 pixels right while the left
                    // button is named.
                    weekView.UIElement.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, press.X + 20, press.Y, 0));
                    // Releases at the moved point, ending the gesture before the assertion.
                    weekView.UIElement.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, press.X + 20, press.Y, 0));

                    Assert.Equal(AppointmentDragPhase.Starting, phase);
                }
                finally
                {
                    form.Hide();
                    form.DeleteCalendar(calendar, false, false);
                    Pribedex.Applications.Selmezo.Utilities.MainForm = previous;
                }
            }
        }

        [Fact]
        public void WeeklyPrint_ShowsATaskDueAtMidnightAsTheMonthlyDoes()
        {
            // A task due on Monday 14 June 2032 at 00:00, as the task editor saves one due on a
            // date with its time left at 00:00.
            DateTime due = new DateTime(2032, 6, 14);
            // Non-public instance members of FormPrint and UltraPrintDocument are all reached with
            // this one flag set.
            System.Reflection.BindingFlags field = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The page of the week as the preview draws it.
            Func<UltraPrintDocument, Bitmap> firstPage = document => (Bitmap)((System.Collections.Generic.List<Image>)typeof(UltraPrintDocument).GetMethod("RenderPages", field).Invoke(document, null))[0];
            using (FormMain form = new FormMain())
            {
                FormMain previous = Pribedex.Applications.Selmezo.Utilities.MainForm;
                Pribedex.Applications.Selmezo.Utilities.MainForm = form;
                // A task calendar, so the appointment added below belongs to a calendar of tasks.
                Owner calendar = form.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    // The print form is shown, then its style and date range are set through its
                    // private editors, as a user would pick them.
                    using (FormPrint print = new FormPrint(form, false, string.Empty))
                    {
                        print.Show();
                        ((UltraComboEditor)typeof(FormPrint).GetField("ultraComboEditorPrintStyle", field).GetValue(print)).Value = FormPrint.PrintStyleType.WEEKLY;
                        ((UltraCalendarCombo)typeof(FormPrint).GetField("ultraCalendarComboEndDate", field).GetValue(print)).Value = due;
                        ((UltraCalendarCombo)typeof(FormPrint).GetField("ultraCalendarComboStartDate", field).GetValue(print)).Value = due;
                        // Renders the week page before the task exists, as the baseline to compare
                        // against.
                        Bitmap empty = firstPage(print.SchedulePrintDocument);

                        // Start and end are both the due midnight, so the task has zero length.
                        Appointment task = new Appointment(due, due);
                        task.Subject = "Taxes";
                        task.Owner = calendar;
                        Pribedex.Applications.Selmezo.Data.TaskData data = new Pribedex.Applications.Selmezo.Data.TaskData();
                        data.UID = Guid.NewGuid().ToString();
                        task.Tag = new Pribedex.Applications.Selmezo.Data.SerializableTaskData(data);
                        // Added to the main form's calendar info after the print settings are
                        // chosen; the second render reads it from there.
                        form.CalendarInfo.Appointments.Add(task);
                        // Same page rendered again; the only change since the baseline is the
                        // added task.
                        Bitmap drawn = firstPage(print.SchedulePrintDocument);
                        print.Close();

                        // Counts differing pixels over the whole page; one differing pixel passes,
                        // so this checks that something was drawn, not where.
                        int changed = 0;
                        for (int y = 0; y < drawn.Height; y++)
                            for (int x = 0; x < drawn.Width; x++)
                                if (drawn.GetPixel(x, y) != empty.GetPixel(x, y))
                                    changed++;
                        Assert.True(changed > 0, "the week's page does not show the task");
                    }
                }
                finally
                {
                    // No Hide here, since the main form was never shown in this test.
                    form.DeleteCalendar(calendar, false, false);
                    Pribedex.Applications.Selmezo.Utilities.MainForm = previous;
                }
            }
        }
    }
}
