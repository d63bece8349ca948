/*
 * Checks that Edit > Undo reverses a drag in the week view. The test makes a fresh calendar and
 * adds a one-hour event to it, then drives the view's selection manager through start, move and
 * end. It then fires the Undo tool's click through reflection and reads the event back. The
 * calendar is made before the event, so the drag is the latest undo step and the calendar's
 * creation is the one before it. The finally block deletes the calendar whatever the outcome.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;
using AppointmentUIElement = Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement;
using DayUIElement = Infragistics.Win.UltraWinSchedule.DayView.DayUIElement;

namespace Selmezo.Tests
{
    /// <summary>
    /// Edit > Undo after an event was dragged in a view puts the event back.
    /// </summary>
    public class ViewsUndoDragTests
    {
        [Fact]
        public void UndoAfterADragInTheWeekViewPutsTheEventBackAndDeletesNothing()
        {
            ErrorHandler.Silent = true;
            DateTime tuesday = new DateTime(2027, 5, 4);
            FormMain form = DesktopTests.NewMainForm();
            // The calendar's creation is the undo step before the drag.
            Owner calendar = form.CreateNewCalendar("Drag undo " + Guid.NewGuid().ToString("N"), "New calendar", false, false, true);
            try
            {
                form.Show();
                Appointment meeting = form.CreateNewEvent(calendar);
                meeting.Subject = "Xray meeting";
                meeting.StartDateTime = tuesday.AddHours(10);
                meeting.EndDateTime = tuesday.AddHours(11);
                form.CalendarInfo.Appointments.Add(meeting);
                form.GoToDate(tuesday);
                // The View menu handler is private, so it is reached through reflection; the week
                // view must be in front before its elements are laid out.
                typeof(FormMain).GetMethod("ProcessViewToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "Week View" });
                Application.DoEvents();

                // The week view's drag, as its selection strategy runs it for the mouse: started on the
                // selected event, moved two days on, dropped (the test host has no mouse button held).
                UltraDayView weekView = form.WeekView.WeekViewCols;
                // Builds the view's child elements now, so the rectangles of the event and of the
                // days exist before they are looked up.
                weekView.UIElement.VerifyChildElements(true);
                Rectangle rect = weekView.UIElement.GetDescendant(typeof(AppointmentUIElement), meeting).Rect;
                Point press = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                Func<DateTime, Rectangle> day = date => weekView.UIElement.GetDescendant(typeof(DayUIElement), date).Rect;
                form.CalendarInfo.SelectedAppointments.Add(meeting);
                ISelectionManager manager = weekView;
                Assert.True(manager.OnDragStart(meeting, press));
                // The move keeps the press height and shifts right by the gap between the first
                // day's column and the column two days on, so the drop keeps the same time of day.
                MouseMessageInfo move = new MouseMessageInfo(MouseButtons.Left, MouseMessageType.Move, press.X + day(tuesday.AddDays(2)).X - day(tuesday).X, press.Y);
                manager.OnDragMove(ref move);
                manager.OnDragEnd(false);
                // The start must have moved before undo runs, or the later assertions could pass
                // without any drag having happened.
                Assert.Equal(tuesday.AddDays(2).AddHours(10), meeting.StartDateTime);

                // Edit > Undo.
                ToolBase undo = DesktopTests.Field<UltraToolbarsManager>(form, "ultraToolbarsManager").Tools["Undo"];
                // OnClick is non-public on the tool, so reflection fires it the way a menu click
                // would.
                typeof(ToolBase).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(undo, null);
                Application.DoEvents();

                // Single fails on zero or two matches, so undo must neither delete the event nor
                // leave a moved copy beside it.
                Appointment back = form.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Subject == "Xray meeting");
                Assert.Equal(tuesday.AddHours(10), back.StartDateTime);
                Assert.Equal(tuesday.AddHours(11), back.EndDateTime);
                // The calendar must still exist: an undo that went one step too far would take
                // back its creation.
                Assert.Contains(calendar, form.CalendarInfo.Owners.Cast<Owner>());
            }
            finally
            {
                form.Hide();
                form.DeleteCalendar(calendar, false, false);
                form.Dispose();
            }
        }
    }
}
