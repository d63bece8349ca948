using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Reflection;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Desktop calendar
    /// </summary>
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
        #region ControlEvents

        #region Calendar view events

        #region Day View

        #region dayView_MouseDown

        /// <summary>
        /// Handles a mouse press in the day view. It makes the calendar under the pointer the
        /// default calendar. A right click moves the time-slot selection and the appointment
        /// selection to the pointer. Any other button only makes the day under the pointer active.
        /// </summary>
        private void dayView_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    // Re-posts the same call through BeginInvoke so the rest of the handler runs
                    // on the UI thread. This call returns at once.
                    BeginInvoke(new dayView_MouseDownDelegate(dayView_MouseDown), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    UltraDayView dayView = m_formDayView.DayView;
                    Owner o = dayView.OwnerFromPoint(e.Location);
                    if (o != null)
                    {
                        // Clicking anywhere inside a calendar's column makes that calendar the
                        // default, so new items go to the column that was clicked.
                        m_mainForm.DefaultCalendar = o;
                    }
                    if (e.Button == MouseButtons.Right)
                    {
                        // Placeholder only. Every later use of this value comes from the hit test
                        // below, or the method returns first.
                        DateTime visibleDayDate = DateTime.Now;
                        TimeSlot timeSlot = null;

                        // The hit tests can throw when the point lies outside the day area, such
                        // as over a header or scrollbar. The click is then ignored rather than
                        // reported as an error.
                        try
                        {
                            visibleDayDate = dayView.GetVisibleDayFromPoint(e.Location).Date;
                            timeSlot = dayView.GetTimeSlotFromPoint(e.X, e.Y);
                        }
                        catch
                        {
                            return;
                        }

                        Appointment appointmentFromPoint = null;
                        if (timeSlot != null)
                        {
                            // A right click inside the current selection keeps that selection, so
                            // a context menu acts on the whole range. Clicking outside it
                            // reselects just the clicked slot.
                            bool selectTimeSlot = true;
                            if (e.Button == MouseButtons.Right)
                            {
                                // The range's start date must be on or before the clicked day, and
                                // its end must be on or after that day's midnight.
                                if (dayView.SelectedTimeSlotRange.StartDateTime.Date <= visibleDayDate && dayView.SelectedTimeSlotRange.EndDateTime >= visibleDayDate)
                                {
                                    // If the start time of day is later than the end time of day,
                                    // the range wraps past midnight and is treated as covering the
                                    // slot. Otherwise the clicked slot must lie fully inside the
                                    // range. For example, a selection from 09:00 to 11:00 keeps a
                                    // right click on the 10:00–10:30 slot.
                                    if (dayView.SelectedTimeSlotRange.StartDateTime.TimeOfDay > dayView.SelectedTimeSlotRange.EndDateTime.TimeOfDay ||
                                        (dayView.SelectedTimeSlotRange.StartDateTime.TimeOfDay <= timeSlot.StartTime.TimeOfDay && dayView.SelectedTimeSlotRange.EndDateTime.TimeOfDay >= timeSlot.EndTime.TimeOfDay))
                                    {
                                        selectTimeSlot = false;
                                    }
                                }
                            }
                            if (selectTimeSlot)
                            {
                                TimeSpan ts = timeSlot.StartTime.TimeOfDay;
                                TimeSpan te = timeSlot.EndTime.TimeOfDay;
                                // The slot's times are combined with the date of the clicked day.
                                // This places the selection on the clicked column instead of the
                                // slot's own date.
                                DateTime sdt = new DateTime(visibleDayDate.Year, visibleDayDate.Month, visibleDayDate.Day, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                                DateTime edt = new DateTime(visibleDayDate.Year, visibleDayDate.Month, visibleDayDate.Day, te.Hours, te.Minutes, te.Seconds, te.Milliseconds);
                                dayView.SelectedTimeSlotRange.SetRange(sdt, edt);
                            }
                            appointmentFromPoint = dayView.GetAppointmentFromPoint(e.Location);
                        }
                        else
                        {
                            // No time slot is under the pointer, as in the all-day area. The
                            // clicked day becomes active instead.
                            m_mainForm.CalendarInfo.ActiveDay = dayView.GetVisibleDayFromPoint(e.X, e.Y).Day;
                            appointmentFromPoint = dayView.GetAppointmentFromPoint(e.Location);
                        }
                        if (appointmentFromPoint != null)
                        {
                            // An appointment that is already selected is left alone, so a right
                            // click does not collapse a multi-selection.
                            if (!appointmentFromPoint.Selected)
                            {
                                m_mainForm.SelectAppointment(appointmentFromPoint);
                            }
                        }
                    }
                    else
                    {
                        DateTime visibleDayDate = DateTime.Now;

                        try
                        {
                            visibleDayDate = dayView.GetVisibleDayFromPoint(e.Location).Date;
                        }
                        catch
                        {
                            return;
                        }

                        // Only the active day changes. The appointment selection is left to the
                        // control.
                        m_calendarInfo.ActiveDay = dayView.GetVisibleDayFromPoint(e.X, e.Y).Day;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion dayView_MouseDown

        #region dayView_MouseDownDelegate

        // private delegate void dayView_MouseDownDelegate(Object sender, MouseEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion dayView_MouseDownDelegate

        #region dayView_MouseEnterElement

        /// <summary>
        /// Updates the tooltip for the element under the pointer, and only while calendar-view
        /// tooltips are turned on. Errors are ignored so that pointer movement never shows an error
        /// dialog.
        /// </summary>
        private void dayView_MouseEnterElement(Object sender, UIElementEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new dayView_MouseEnterElementDelegate(dayView_MouseEnterElement), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    if (ProgramSettings.ShowCalendarViewTooltips)
                    {
                        UpdateTooltip(m_formDayView.DayView);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion dayView_MouseEnterElement

        #region dayView_MouseEnterElementDelegate

        // private delegate void dayView_MouseEnterElementDelegate(Object sender, UIElementEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion dayView_MouseEnterElementDelegate

        #region dayView_BeforeAppointmentToolTipDisplayed

        /// <summary>
        /// The built-in appointment tooltip is always cancelled while local processing is allowed.
        /// This form shows its own tooltip instead.
        /// </summary>
        private void dayView_BeforeAppointmentToolTipDisplayed(Object sender, BeforeAppointmentToolTipDisplayedEventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                BeginInvoke(new dayView_BeforeAppointmentToolTipDisplayedDelegate(dayView_BeforeAppointmentToolTipDisplayed), new Object[] { sender, e });
            }
            else
            {
                if (FormMain.AllowLocalProcessing)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion dayView_BeforeAppointmentToolTipDisplayed

        #region dayView_BeforeAppointmentToolTipDisplayedDelegate

        // private delegate void dayView_BeforeAppointmentToolTipDisplayedDelegate(Object sender, BeforeAppointmentToolTipDisplayedEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion dayView_BeforeAppointmentToolTipDisplayedDelegate

        #region dayView_KeyDown

#if DUPLICATE_OF_FORMDESKTOPCALENDAR_HANDLERDELEGATES  // this handler stands in FormDesktopCalendar.HandlerDelegates.cs too; that copy is built
        /// <summary>
        /// Sends keys to the main form's key handler. When local processing is off or an
        /// Outlook-style list box is editing, the call is first moved to the UI thread if needed.
        /// </summary>
        private async void dayView_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if (FormMain.AllowLocalProcessing && !m_mainForm.OutlookStyleListBoxNotes.EditModeActive && !m_mainForm.OutlookStyleListBoxTasks.EditModeActive)
                {
                    m_mainForm.KeyEvent(false, e);
                }
                else
                {
                    if (Utilities.MainForm.InvokeRequired)
                    {
                        BeginInvoke(new dayView_KeyDownDelegate(dayView_KeyDown), new Object[] { sender, e });
                    }
                    else
                    {
                        m_mainForm.KeyEvent(false, e);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
#endif
        #endregion dayView_KeyDown

        #region dayView_KeyDownDelegate

        // private delegate void dayView_KeyDownDelegate(Object sender, KeyEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion dayView_KeyDownDelegate

        #endregion Day View

        #region Month View

        #region formMonthView_SettingsButtonClicked

        /// <summary>
        /// Opens the month view settings popup owned by this form's owner.
        /// </summary>
        private void formMonthView_SettingsButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                ultraToolbarsManager.ShowPopup(KEY_VIEWMONTHVIEWSETTINGS, this.Owner);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion formMonthView_SettingsButtonClicked

        #endregion Month View

        #region Week View

        #region weekView_AppointmentsDragging

        /// <summary>
        /// Starts an appointment drag. Copying and moving to another owner are turned off, so a
        /// drag can only change the time.
        /// </summary>
        private void weekView_AppointmentsDragging(Object sender, AppointmentsDraggingEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new weekView_AppointmentsDraggingDelegate(weekView_AppointmentsDragging), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    // The custom tooltip is hidden first so it does not cover the drag.
                    if (m_formTooltip != null)
                    {
                        m_formTooltip.HideNow();
                    }

                    if (e.Appointments.Count > 0)
                    {
                        // Only the first dragged appointment is passed to the main form's drag
                        // tracking.
                        m_mainForm.BeginDrag(e.Appointments[0]);
                    }
                    e.AllowCopy = false;
                    e.AllowOwnerChange = false;
                    // The in-progress flag follows whether the drag was cancelled. It is cleared
                    // again on drop.
                    m_appointmentDragInProgress = !(e.Cancel);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one records the error and rethrows it to the
                // control.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion weekView_AppointmentsDragging

        #region weekView_AppointmentsDraggingDelegate

        // private delegate void weekView_AppointmentsDraggingDelegate(Object sender, AppointmentsDraggingEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_AppointmentsDraggingDelegate

        #region weekView_AppointmentsDragDrop

#if DUPLICATE_OF_FORMDESKTOPCALENDAR_HANDLERDELEGATES  // this handler stands in FormDesktopCalendar.HandlerDelegates.cs too; that copy is built
        /// <summary>
        /// Ends an appointment drag started in weekView_AppointmentsDragging.
        /// </summary>
        private async void weekView_AppointmentsDragDrop(Object sender, AppointmentsDragDropEventArgs e)
        {
            try
            {
                if (!FormMain.AllowLocalProcessing)
                {
                    // When local processing is not allowed, an Escape key is sent to cancel the
                    // drop. Drag tracking is then ended in either case.
                    m_mainForm.SendKeyString("{ESC}");
                }
                m_mainForm.EndDrag(e.DragObject as Appointment);
                m_appointmentDragInProgress = false;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
#endif
        #endregion weekView_AppointmentsDragDrop

        #region weekView_BeforeAppointmentEdited

        /// <summary>
        /// Tasks and notes shown as appointments cannot be edited here. Any other appointment gets
        /// an undo record opened before the edit starts.
        /// </summary>
        private void weekView_BeforeAppointmentEdited(Object sender, CancelableAppointmentEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new weekView_BeforeAppointmentEditedDelegate(weekView_BeforeAppointmentEdited), new Object[] { sender, e});
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    if (e.Appointment.Tag is SerializableTaskData || e.Appointment.Tag is SerializableNoteData)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        UndoEditEvent ue = new UndoEditEvent(e.Appointment);
                        Utilities.UndoStack.BeginEdit(ue);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion weekView_BeforeAppointmentEdited

        #region weekView_BeforeAppointmentEditedDelegate

        // private delegate void weekView_BeforeAppointmentEditedDelegate(Object sender, CancelableAppointmentEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_BeforeAppointmentEditedDelegate

        #region weekView_BeforeAppointmentEdit

        /// <summary>
        /// Same rule as weekView_BeforeAppointmentEdited: tasks and notes are refused, and other
        /// appointments open an undo record.
        /// </summary>
        private void weekView_BeforeAppointmentEdit(Object sender, BeforeAppointmentEditEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new weekView_BeforeAppointmentEditDelegate(weekView_BeforeAppointmentEdit), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    if (e.Appointment.Tag is SerializableTaskData || e.Appointment.Tag is SerializableNoteData)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        UndoEditEvent ue = new UndoEditEvent(e.Appointment);
                        Utilities.UndoStack.BeginEdit(ue);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion weekView_BeforeAppointmentEdit

        #region weekView_BeforeAppointmentEditDelegate

        // private delegate void weekView_BeforeAppointmentEditDelegate(Object sender, BeforeAppointmentEditEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_BeforeAppointmentEditDelegate

        #region weekView_MouseDown

        /// <summary>
        /// Handles a mouse press in the week view. The column layout behaves like the day view. The
        /// grid layout selects the clicked day and the clicked appointment.
        /// </summary>
        private void weekView_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new weekView_MouseDownDelegate(weekView_MouseDown), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    Appointment appointmentFromPoint = null;
                    if (ProgramSettings.DesktopWeekViewShowDaysInColumns)
                    {
                        UltraDayView dayView = m_formWeekView.WeekViewCols;
                        if (e.Button == MouseButtons.Right)
                        {
                            // Only a right click changes the default calendar in the column
                            // layout.
                            Owner o = dayView.OwnerFromPoint(e.Location);
                            if (o != null)
                            {
                                m_mainForm.DefaultCalendar = o;
                            }
                            // Placeholder only. Every later use of this value comes from the hit
                            // test below, or the method returns first.
                            DateTime visibleDayDate = DateTime.Now;
                            TimeSlot timeSlot = null;

                            // The hit tests can throw outside the day area. The click is then
                            // ignored.
                            try
                            {
                                visibleDayDate = dayView.GetVisibleDayFromPoint(e.Location).Date;
                                timeSlot = dayView.GetTimeSlotFromPoint(e.X, e.Y);
                            }
                            catch
                            {
                                return;
                            }

                            if (timeSlot != null)
                            {
                                // The same keep-the-selection rule as in dayView_MouseDown.
                                bool selectTimeSlot = true;
                                if (e.Button == MouseButtons.Right)
                                {
                                    if (dayView.SelectedTimeSlotRange.StartDateTime.Date <= visibleDayDate && dayView.SelectedTimeSlotRange.EndDateTime >= visibleDayDate)
                                    {
                                        if (dayView.SelectedTimeSlotRange.StartDateTime.TimeOfDay > dayView.SelectedTimeSlotRange.EndDateTime.TimeOfDay ||
                                            (dayView.SelectedTimeSlotRange.StartDateTime.TimeOfDay <= timeSlot.StartTime.TimeOfDay && dayView.SelectedTimeSlotRange.EndDateTime.TimeOfDay >= timeSlot.EndTime.TimeOfDay))
                                        {
                                            selectTimeSlot = false;
                                        }
                                    }
                                }
                                if (selectTimeSlot)
                                {
                                    TimeSpan ts = timeSlot.StartTime.TimeOfDay;
                                    TimeSpan te = timeSlot.EndTime.TimeOfDay;
                                    DateTime sdt = new DateTime(visibleDayDate.Year, visibleDayDate.Month, visibleDayDate.Day, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                                    DateTime edt = new DateTime(visibleDayDate.Year, visibleDayDate.Month, visibleDayDate.Day, te.Hours, te.Minutes, te.Seconds, te.Milliseconds);
                                    dayView.SelectedTimeSlotRange.SetRange(sdt, edt);
                                }
                                appointmentFromPoint = dayView.GetAppointmentFromPoint(e.Location);

                                // A right click on empty space clears the appointment selection,
                                // so the context menu applies to the time range.
                                if (appointmentFromPoint == null)
                                {
                                    m_calendarInfo.SelectedAppointments.Clear();
                                }
                            }
                            else
                            {
                                m_calendarInfo.ActiveDay = dayView.GetVisibleDayFromPoint(e.X, e.Y).Day;
                                appointmentFromPoint = dayView.GetAppointmentFromPoint(e.Location);
                            }
                        }
                        else
                        {
                            DateTime visibleDayDate = DateTime.Now;

                            try
                            {
                                visibleDayDate = dayView.GetVisibleDayFromPoint(e.Location).Date;
                            }
                            catch
                            {
                                return;
                            }

                            m_calendarInfo.ActiveDay = dayView.GetVisibleDayFromPoint(e.X, e.Y).Day;
                            // A left click in the column layout leaves appointment selection to
                            // the control.
                            appointmentFromPoint = null;
                        }
                    }
                    else
                    {
                        // The grid gets focus so that keyboard shortcuts go to the week grid after
                        // a click.
                        this.ActiveControl = m_formWeekView.WeekViewGrid;
                        appointmentFromPoint = m_formWeekView.WeekViewGrid.GetAppointmentFromPoint(e.Location);
                        // Reselection is skipped when the clicked appointment is already the only
                        // one selected. This keeps a drag of that appointment from being
                        // interrupted.
                        if (m_calendarInfo.SelectedAppointments.Count != 1 || m_calendarInfo.SelectedAppointments[0] != appointmentFromPoint)
                        {
                            Day day = m_formWeekView.WeekViewGrid.GetDayFromPoint(e.Location);
                            if (day != null)
                            {
                                if (!day.Selected)
                                {
                                    // The clear is bracketed as current processing so the main
                                    // form can tell this clear apart from a user change. The
                                    // finally block below removes the marker again.
                                    FormMain.AddCurrentProcessing(MethodInfo.GetCurrentMethod());
                                    m_calendarInfo.SelectedDateRanges.Clear();
                                    FormMain.RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
                                }
                                if (day != null)
                                {
                                    day.Selected = true;
                                    if (appointmentFromPoint != null)
                                    {
                                        if (!appointmentFromPoint.Selected)
                                        {
                                            m_mainForm.SelectAppointment(appointmentFromPoint);
                                        }
                                    }
                                    else
                                    {
                                        // Clicking empty space in a day makes that day active.
                                        m_calendarInfo.ActiveDay = day;
                                    }
                                }
                            }
                        }
                    }
                    // Runs for both layouts, so an unselected appointment under the pointer ends
                    // up selected.
                    if (appointmentFromPoint != null)
                    {
                        if (!appointmentFromPoint.Selected)
                        {
                            m_mainForm.SelectAppointment(appointmentFromPoint);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                // Runs on every exit, including errors raised between AddCurrentProcessing and
                // RemoveCurrentProcessing.
                FormMain.RemoveCurrentProcessing(MethodInfo.GetCurrentMethod());
            }
        }
        #endregion weekView_MouseDown

        #region weekView_MouseDownDelegate

        // private delegate void weekView_MouseDownDelegate(Object sender, MouseEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_MouseDownDelegate

        #region weekView_MouseEnterElement

        /// <summary>
        /// Updates the tooltip for whichever week layout is shown. Errors are ignored.
        /// </summary>
        private void weekView_MouseEnterElement(Object sender, UIElementEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.InvokeRequired)
                {
                    BeginInvoke(new weekView_MouseEnterElementDelegate(weekView_MouseEnterElement), new Object[] { sender, e });
                }
                else if (FormMain.AllowLocalProcessing)
                {
                    if (ProgramSettings.ShowCalendarViewTooltips)
                    {
                        if (ProgramSettings.DesktopWeekViewShowDaysInColumns)
                        {
                            UpdateTooltip(m_formWeekView.WeekViewCols);
                        }
                        else
                        {
                            UpdateTooltip(m_formWeekView.WeekViewGrid);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion weekView_MouseEnterElement

        #region weekView_MouseEnterElementDelegate

        // private delegate void weekView_MouseEnterElementDelegate(Object sender, UIElementEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_MouseEnterElementDelegate

        #region weekView_BeforeAppointmentToolTipDisplayed

        /// <summary>
        /// Cancels the built-in tooltip in favour of this form's own tooltip.
        /// </summary>
        private void weekView_BeforeAppointmentToolTipDisplayed(Object sender, BeforeAppointmentToolTipDisplayedEventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                BeginInvoke(new weekView_BeforeAppointmentToolTipDisplayedDelegate(weekView_BeforeAppointmentToolTipDisplayed), new Object[] { sender, e });
            }
            else
            {
                if (FormMain.AllowLocalProcessing)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion weekView_BeforeAppointmentToolTipDisplayed

        #region weekView_BeforeAppointmentToolTipDisplayedDelegate

        // private delegate void weekView_BeforeAppointmentToolTipDisplayedDelegate(Object sender, BeforeAppointmentToolTipDisplayedEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_BeforeAppointmentToolTipDisplayedDelegate

        #region weekView_KeyDown

#if DUPLICATE_OF_FORMDESKTOPCALENDAR_HANDLERDELEGATES  // this handler stands in FormDesktopCalendar.HandlerDelegates.cs too; that copy is built
        /// <summary>
        /// The same key routing as dayView_KeyDown.
        /// </summary>
        private async void weekView_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if (FormMain.AllowLocalProcessing && !m_mainForm.OutlookStyleListBoxNotes.EditModeActive && !m_mainForm.OutlookStyleListBoxTasks.EditModeActive)
                {
                    m_mainForm.KeyEvent(false, e);
                }
                else
                {
                    if (Utilities.MainForm.InvokeRequired)
                    {
                        BeginInvoke(new weekView_KeyDownDelegate(weekView_KeyDown), new Object[] { sender, e });
                    }
                    else
                    {
                        m_mainForm.KeyEvent(false, e);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
#endif
        #endregion weekView_KeyDown

        #region weekView_KeyDownDelegate

        // private delegate void weekView_KeyDownDelegate(Object sender, KeyEventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion weekView_KeyDownDelegate

        #region weekView_SettingsButtonClicked

        /// <summary>
        /// Opens the week view settings popup.
        /// </summary>
        private void formWeekView_SettingsButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                ultraToolbarsManager.ShowPopup(KEY_VIEWWEEKVIEWSETTINGS, this.Owner);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion weekView_SettingsButtonClicked

        #endregion Week View

        #region formDayView_SettingsButtonClicked

        /// <summary>
        /// Opens the day view settings popup.
        /// </summary>
        private void formDayView_SettingsButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                ultraToolbarsManager.ShowPopup(KEY_VIEWDAYVIEWSETTINGS, this.Owner);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion formDayView_SettingsButtonClicked

        #region ultraTabbedMdiManager_TabActivated

        /// <summary>
        /// Saves which view tab is active so the desktop calendar reopens on it. This happens only
        /// after setup and while timerWindowState exists, which Dispose sets to null.
        /// </summary>
        private void ultraTabbedMdiManager_TabActivated(Object sender, MdiTabEventArgs e)
        {
            try
            {
                if (m_initialized)
                {
                    if (timerWindowState != null)
                    {
                        ProgramSettings.MonthViewIsActiveDesktop = this.IsMonthViewActive;
                        ProgramSettings.WeekViewIsActiveDesktop = this.IsWeekViewActive;
                        ProgramSettings.DayViewIsActiveDesktop = this.IsDayViewActive;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion ultraTabbedMdiManager_TabActivated
        #endregion Calendar view events

        #region ultraGridEvents

        #region ultraGridEvents_MouseEnterElement

        /// <summary>
        /// Entering a grid element restarts the tooltip timer with a one-second delay, so the
        /// tooltip appears only after the pointer rests.
        /// </summary>
        private void ultraGridEvents_MouseEnterElement(Object sender, UIElementEventArgs e)
        {
            try
            {
                if (m_mainForm.IsInitialized && ProgramSettings.ShowCalendarViewTooltips)
                {
                    if (timerTooltip.Enabled)
                    {
                        timerTooltip.Stop();
                    }

                    // 1000 ms is the delay before the tooltip is shown.
                    timerTooltip.Interval = 1000;
                    timerTooltip.Enabled = true;
                    timerTooltip.Start();
                }
            }
            catch
            {
            }
        }
        #endregion ultraGridEvents_MouseEnterElement

        #region ultraGridEvents_MouseLeaveElement

        /// <summary>
        /// Leaving an element restarts the same timer with a 50 ms delay. The tick then finds no
        /// row under the pointer and updates the tooltip almost at once.
        /// </summary>
        private void ultraGridEvents_MouseLeaveElement(Object sender, UIElementEventArgs e)
        {
            try
            {
                if (m_mainForm.IsInitialized && ProgramSettings.ShowCalendarViewTooltips)
                {
                    if (timerTooltip.Enabled)
                    {
                        timerTooltip.Stop();
                    }

                    timerTooltip.Enabled = true;
                    timerTooltip.Interval = 50;
                    timerTooltip.Start();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion ultraGridEvents_MouseLeaveElement

        #endregion ultraGridEvents

        #region timerRefresh_Tick

        /// <summary>
        /// Rebuilds the upcoming events list from today through the configured number of days. The
        /// timer is stopped first, so each start gives one rebuild.
        /// </summary>
        private void timerRefresh_Tick(System.Object sender, EventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                BeginInvoke(new timerRefresh_TickDelegate(timerRefresh_Tick), new Object[] { sender, e });
            }
            else
            {
                try
                {
                    timerRefresh.Enabled = false;
                    timerRefresh.Stop();

                    // Rows are cleared and built again, so an appointment never appears twice from
                    // earlier runs.
                    ultraDataSourceEvents.Rows.Clear();

                    DateTime date = DateTime.Today;
                    // The range includes both ends. A setting of 7 lists 8 days, today plus 7
                    // more. A setting of 0 lists only today.
                    DateTime lastTimeSlotDate = DateTime.Today.AddDays(ProgramSettings.DesktopCalendarUpcomingEventDays);

                    while (date <= lastTimeSlotDate)
                    {
                        // The second argument asks for the Day to be created if needed, so every
                        // date in the range has a Day to read.
                        Day day = m_calendarInfo.GetDay(date, true);
                        AppointmentsSubsetCollection activities = day.Appointments;
                        for (int i = 0; i < activities.Count; i++)
                        {
                            // A failure on one appointment skips only that appointment. The rest
                            // of the list is still built.
                            try
                            {
                                Appointment appointment = activities[i] as Appointment;

                                // Only appointments on a calendar owner that are still live are
                                // listed. Other owner tags, removed appointments and disposed
                                // appointments are skipped.
                                if (appointment != null &&
                                    appointment.Owner != null &&
                                    appointment.Owner.Tag is SerializableCalendarData &&
                                    !appointment.IsRemoved &&
                                    !appointment.Disposed)
                                {
                                    bool include = true;
                                    
                                    if (!appointment.Owner.Visible)
                                    {
                                        include = false;
                                    }
                                    else if (!appointment.Visible)
                                    {
                                        include = false;
                                    }
                                    else if (ProgramSettings.HideCompletedEvents || ProgramSettings.DesktopCalendarHideCompletedUpcoming)
                                    {
                                        EventData eventData = Utilities.GetEventData(appointment);
                                        if (eventData != null && eventData.Completed)
                                        {
                                            include = false;
                                        }
                                    }

                                    if (include)
                                    {
                                        UltraDataRow row = null;
                                        string apptId = Utilities.GetItemId(appointment);

                                        if (row == null)
                                        {
                                            row = ultraDataSourceEvents.Rows.Add(false);
                                        }

                                        if (row != null)
                                        {
                                            row.SetCellValue("Object", appointment, false);
                                            StringBuilder sb = new StringBuilder();

                                            DateTime sortDate = appointment.StartDateTime;

                                            if (appointment.AllDayEvent)
                                            {
                                                sortDate = appointment.StartDateTime.Date;
                                            }
                                            if (sortDate < DateTime.Today)
                                            {
                                                sortDate = DateTime.Today;
                                            }

                                            // The sort key is the listed day plus the
                                            // appointment's start time. An event from 14:00 on the
                                            // 3rd to 10:00 on the 5th is sorted at 14:00 on the
                                            // 3rd and at that same time on the 4th.
                                            DateTime sds = day.Date + appointment.StartDateTime.TimeOfDay;

                                            // All-day events get no time prefix, only the subject.
                                            if (!appointment.AllDayEvent)
                                            {
                                                // On the day a multi-day event ends, the text shows
                                                // "◄" and the end time, and the event sorts at
                                                // midnight so it comes first that day.
                                                if (appointment.StartDateTime.Date < date)
                                                {
                                                    if (appointment.EndDateTime.Date == date)
                                                    {
                                                        sb.Append("◄" + Utilities.GetShortTimeString(appointment.EndDateTime) + "  ");
                                                        sds = day.Date;
                                                    }
                                                }
                                                else
                                                {
                                                    // An event that starts on this day and runs past it
                                                    // shows its start time followed by "►". One that
                                                    // ends the same day shows only its start time.
                                                    if (appointment.EndDateTime.Date > date)
                                                    {
                                                        sb.Append(Utilities.GetShortTimeString(appointment.StartDateTime) + "► ");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(Utilities.GetShortTimeString(appointment.StartDateTime) + "  ");
                                                    }
                                                }
                                            }

                                            sb.Append(appointment.Subject);

                                            row.SetCellValue("Title", sb.ToString(), false);
                                            // Rows whose SortableDateTime text contains "[-1" are
                                            // removed instead of getting a date.
                                            SortableDateTime sdt = new SortableDateTime(day.Date, true, true);
                                            if (sdt.ToString().Contains("[-1"))
                                            {
                                                ultraDataSourceEvents.Rows.Remove(row);
                                            }
                                            else
                                            {
                                                row.SetCellValue("Date", sdt, true);                            
                                                row.SetCellValue("SortableDateTime", sds, true);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        date = date.AddDays(1);
                    }

                    // Each listed row takes the colours of its appointment. An occurrence of a
                    // recurring series uses the series root's appearance unless it is a changed
                    // occurrence.
                    foreach (UltraGridRow row in ultraGridEvents.Rows)
                    {
                        if (row.ChildBands != null && row.ChildBands.Count > 0)
                        {
                            foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
                            {
                                Appointment appt = childRow.GetCellValue("Object") as Appointment;
                                if (appt != null)
                                {
                                    if (appt.RecurringAppointmentRoot != null && !appt.IsVariance)
                                    {
                                        // The appearance is assigned only when it differs, which
                                        // avoids redrawing rows that have not changed.
                                        if (Utilities.AppearancesAreDifferent(childRow.Appearance, appt.RecurringAppointmentRoot.Appearance))
                                        {
                                            childRow.Appearance = appt.RecurringAppointmentRoot.Appearance;
                                        }
                                    }
                                    else
                                    {
                                        if (Utilities.AppearancesAreDifferent(childRow.Appearance, appt.Appearance))
                                        {
                                            childRow.Appearance = appt.Appearance;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Switching to Vertical and back to OutlookGroupBy makes the grid regroup the
                    // rebuilt rows by date, sorted by SortableDateTime.
                    ultraGridEvents.DisplayLayout.Bands[0].Columns["SortableDateTime"].SortIndicator = SortIndicator.Ascending;
                    ultraGridEvents.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    ultraGridEvents.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                    
                }
                catch (Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                }
            }
        }
        #endregion timerRefresh_Tick

        #region timerRefreshList_Tick

        /// <summary>
        /// Asks for a list refresh on the list timer's schedule.
        /// </summary>
        private void timerRefreshList_Tick(System.Object sender, EventArgs e)
        {
            try
            {
                RefreshUpcomingEvents();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion timerRefreshList_Tick

        #region timerRefreshDelegate

        // private delegate void timerRefresh_TickDelegate(Object sender, EventArgs e);  // declared in FormDesktopCalendar.HandlerDelegates.cs
        #endregion timerRefreshDelegate

        #region ultraDockManager_AfterDockChange

        /// <summary>
        /// A pane that becomes floating gets an opaque background, and its host form gets this
        /// form's opacity so both match.
        /// </summary>
        private void ultraDockManager_AfterDockChange(Object sender, PaneEventArgs e)
        {
            try
            {
                if (e.Pane.DockedState == DockedState.Floating)
                {
                    e.Pane.Settings.Appearance.BackColorAlpha = Alpha.Opaque;
                    Form form = FromHandle(((UIElement)e.Pane.Element).Control.Parent.Handle) as Form;
                    if (form != null)
                    {
                        if (form.Opacity != this.Opacity)
                        {
                            form.Opacity = this.Opacity;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion ultraDockManager_AfterDockChange

        #region ultraTrackBarOpacity

        #region ultraTrackBarOpacity_MouseEnter

        /// <summary>
        /// Dragging the form is turned off while the pointer is over the opacity slider. Otherwise
        /// moving the slider would move the window.
        /// </summary>
        private void ultraTrackBarOpacity_MouseEnter(Object sender, EventArgs e)
        {
            this.Draggable = false;
        }
        #endregion ultraTrackBarOpacity_MouseEnter

        #region ultraTrackBarOpacity_MouseLeave

        /// <summary>
        /// Form dragging is turned back on once the pointer leaves the slider.
        /// </summary>
        private void ultraTrackBarOpacity_MouseLeave(Object sender, EventArgs e)
        {
            this.Draggable = true;
        }
        #endregion ultraTrackBarOpacity_MouseLeave

        #endregion ultraTrackBarOpacity

        #region Tooltip events

        #region timerDateTooltip_Tick

        /// <summary>
        /// A one-shot timer that shows the date tooltip for the hovered day, if any.
        /// </summary>
        private void timerDateTooltip_Tick(Object sender, EventArgs e)
        {
            try
            {
                timerDateTooltip.Stop();
                timerDateTooltip.Enabled = false;

                if (m_hoveredDay != null)
                {
                    ShowTooltip(m_hoveredDay.Date, this);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion timerDateTooltip_Tick

        #region timerTooltip_Tick

        /// <summary>
        /// Delay for showing tooltips on the desktop calendar
        /// </summary>
        private void timerTooltip_Tick(Object sender, EventArgs e)
        {
            try
            {
                // A one-shot timer. It is stopped first so the tooltip is updated once per arming.
                timerTooltip.Stop();
                timerTooltip.Enabled = false;

                // The pointer position is read at tick time, so the tooltip matches where the
                // pointer is now, not where it entered.
                Point point = Control.MousePosition;
                Point localPoint = ultraGridEvents.PointToClient(point);

                Appointment activity = null;

                UIElement element = ultraGridEvents.DisplayLayout.UIElement.ElementFromPoint(localPoint);
                if (element != null)
                {
                    UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    RowSelectorUIElement rselEl = element.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                    HeaderUIElement headerEl = element.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;

                    if (row != null)
                    {
                        activity = row.GetCellValue("Object") as Appointment;
                    }
                }

                // Passing a null appointment here is how the tooltip is cleared once the pointer
                // is not over a row.
                ShowTooltip(activity, this);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion timerTooltip_Tick

        #endregion Tooltip events

        #region FormDesktopCalendar_Deactivate

        private void FormDesktopCalendar_Deactivate(System.Object sender, EventArgs e)
        {
        }
        #endregion FormDesktopCalendar_Deactivate

        #region Deactivation events

        #region FormDesktopCalendar_MouseMove

        /// <summary>
        /// Any pointer movement over the form itself hides the tooltip.
        /// </summary>
        private void FormDesktopCalendar_MouseMove(Object sender, MouseEventArgs e)
        {
            try
            {
                HideTooltip();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion FormDesktopCalendar_MouseMove

        #region monthViewMulti_MouseMove

        /// <summary>
        /// The tooltip stays while the pointer is within 8 pixels of its rectangle, so small moves
        /// toward it do not close it.
        /// </summary>
        private void ultraMonthViewMulti_MouseMove(Object sender, MouseEventArgs e)
        {
            try
            {
                if (m_formTooltip != null)
                {
                    if (m_formTooltip.Opacity > 0)
                    {
                        Point point = Control.MousePosition;
                        Rectangle r = m_tooltipRect;
                        r.Inflate(8, 8);
                        if (!r.Contains(point))
                        {
                            HideTooltip();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion monthViewMulti_MouseMove

        #endregion Deactivation events

        #region FormDesktopCalendar_KeyDown

        /// <summary>
        /// Shortcuts need Ctrl: Ctrl+C copies, Ctrl+X cuts, Ctrl+V pastes and Ctrl+Z undoes. The
        /// tooltip is hidden on any key.
        /// </summary>
        private void FormDesktopCalendar_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                HideTooltip();
                if (e.Control && e.KeyCode == Keys.C)
                {
                    m_mainForm.Copy(false);
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.X)
                {
                    m_mainForm.Cut();
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    m_mainForm.Paste();
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.Z)
                {
                    m_mainForm.Undo();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion FormDesktopCalendar_KeyDown

        #endregion ControlEvents

        #region Dispose

        /// <summary>
        /// Unhook events and clean up any resources being used
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches the timer and view handlers before the components are disposed, so no late
            // event reaches a disposed form. Errors during this step are ignored so disposal still
            // finishes.
            try
            {
                timerWindowState.Tick -= timerWindowState_Tick;
                timerWindowState.Stop();
                timerWindowState.Dispose();
                timerWindowState = null;

                m_formWeekView.SettingsButtonClicked -= formWeekView_SettingsButtonClicked;
                m_formWeekView.AppointmentsDragDrop -= weekView_AppointmentsDragDrop;
                m_formWeekView.AppointmentsDragging -= weekView_AppointmentsDragging;
                m_formWeekView.BeforeAppointmentEdit -= weekView_BeforeAppointmentEdit;
                m_formWeekView.BeforeAppointmentToolTipDisplayed -= weekView_BeforeAppointmentToolTipDisplayed;
                m_formWeekView.KeyDown -= weekView_KeyDown;
                m_formWeekView.MouseDown -= weekView_MouseDown;
                m_formWeekView.MouseEnterElement -= weekView_MouseEnterElement;

                m_formMonthView.SettingsButtonClicked -= formMonthView_SettingsButtonClicked;
                m_formMonthView.AppointmentsDragDrop -= monthView_AppointmentsDragDrop;
                m_formMonthView.AppointmentsDragging -= monthView_AppointmentsDragging;
                m_formMonthView.BeforeAppointmentEdit -= monthView_BeforeAppointmentEdit;
                m_formMonthView.KeyDown -= monthView_KeyDown;
                m_formMonthView.MoreActivityIndicatorClicked -= monthView_MoreActivityIndicatorClicked;
                m_formMonthView.MouseDown -= monthView_MouseDown;
                m_formMonthView.MouseEnterElement -= monthView_MouseEnterElement;
                m_formMonthView.WeekHeaderClicked -= monthView_WeekHeaderClicked;
            }
            catch
            {
            }

            // Designer components are disposed only on an explicit Dispose. The base class always
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}
