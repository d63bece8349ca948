using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
  public partial class FormDesktopCalendar : FormBorderlessBase
  {
    private delegate void FormDesktopCalendar_ActivatedDelegate( object sender, EventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    /// <summary>
    /// Runs each time the window gains focus. It marks the window active and refreshes its
    /// activation state, but only while FormMain allows local processing.
    /// </summary>
    private async void FormDesktopCalendar_Activated( object sender, EventArgs e )
    {
      try
      {
        // Each handler first checks whether the main form's thread differs from the caller's. If
        // it does, it queues the same handler onto this form with BeginInvoke and returns at once;
        // the queued call runs the body later on the UI thread.
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new FormDesktopCalendar_ActivatedDelegate(FormDesktopCalendar_Activated), new object[] { sender, e } );
        else
        {
          if ( FormMain.AllowLocalProcessing )
          {
            m_isActive = true;
            UpdateModeWindowActivated();
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void FormDesktopCalendar_FormClosingDelegate( object sender, FormClosingEventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    /// <summary>
    /// The window is never disposed by a close request. It is only hidden, so the same instance and
    /// its state can be shown again later.
    /// </summary>
    private void FormDesktopCalendar_FormClosing( object sender, FormClosingEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new FormDesktopCalendar_FormClosingDelegate(FormDesktopCalendar_FormClosing), new object[] { sender, e } );
        else
        {
          // Prevent the form from being closed (We don't want it to actually be closed)...
          e.Cancel = true;
          // Hiding stands in for closing, so nothing is torn down here.
          this.Visible = false;
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void FormDesktopCalendar_LoadDelegate(object sender, EventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_MONTHVIEWSETTINGSMENUANDLOAD  // this handler stands in FormDesktopCalendar.MonthViewSettingsMenuAndLoad.cs too; that copy is built
    private void FormDesktopCalendar_Load( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new FormDesktopCalendar_LoadDelegate(FormDesktopCalendar_Load), new object[] { sender, e } );
        else
        {
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void FormDesktopCalendar_MoveDelegate(object sender, EventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void FormDesktopCalendar_Move( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new FormDesktopCalendar_MoveDelegate(FormDesktopCalendar_Move), new object[] { sender, e } );
        else
        {
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void FormDesktopCalendar_ResizeDelegate(object sender, EventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void FormDesktopCalendar_Resize( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new FormDesktopCalendar_ResizeDelegate(FormDesktopCalendar_Resize), new object[] { sender, e } );
        else
        {
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void FormDesktopCalendar_ShownDelegate(object sender, EventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void FormDesktopCalendar_Shown( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new FormDesktopCalendar_ShownDelegate(FormDesktopCalendar_Shown), new object[] { sender, e } );
        else
        {
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void FormDesktopCalendar_VisibleChangedDelegate(object sender, EventArgs e);

    private bool m_loading = false;
    private void FormDesktopCalendar_Loading( object sender, EventArgs e )
    {
    }

    private delegate void calendarInfo_AfterAppointmentAddedDelegate( object sender, AppointmentEventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    /// <summary>
    /// A newly added appointment is passed to the main form to be marked modified, so it is picked
    /// up like any edited item.
    /// </summary>
    private async void calendarInfo_AfterAppointmentAdded(object sender, Infragistics.Win.UltraWinSchedule.AppointmentEventArgs e)
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new calendarInfo_AfterAppointmentAddedDelegate(calendarInfo_AfterAppointmentAdded), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
          await m_mainForm.SetAppointmentModified( e.Appointment );
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void calendarInfo_AfterAppointmentRemovedDelegate( object sender, EventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void calendarInfo_AfterAppointmentRemoved( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new calendarInfo_AfterAppointmentRemovedDelegate(calendarInfo_AfterAppointmentRemoved), new object[] { sender, e } );
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void calendarInfo_AfterSelectedDateRangeChangeDelegate( object sender, EventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    /// <summary>
    /// A change of date range can leave a tooltip showing a stale day, and the title reflects the
    /// range. So the tooltip is hidden first and then the title is rebuilt.
    /// </summary>
    private void calendarInfo_AfterSelectedDateRangeChange( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new calendarInfo_AfterSelectedDateRangeChangeDelegate(calendarInfo_AfterSelectedDateRangeChange), new object[] { sender, e } );
        else
        {
          HideTooltip();
          ConfigureTitle();
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void calendarInfo_CalendarInfoChangedDelegate( object sender, CalendarInfoChangedEventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void calendarInfo_CalendarInfoChanged( object sender, CalendarInfoChangedEventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new calendarInfo_CalendarInfoChangedDelegate(calendarInfo_CalendarInfoChanged), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
        // Only an in-place change (ItemChanged) to the filter that is currently selected refreshes
        // the filter selection. Added or removed filters, and edits to other filters, are ignored
        // here.
        if ( e.CalendarFiltersChanges != null )
        {
          foreach ( ChangedListItem<CalendarFilter> item in e.CalendarFiltersChanges )
          {
            if ( item.ChangeType == ListChangedType.ItemChanged )
            {
              {
                if ( item.Item == m_calendarInfo.SelectedCalendarFilter )
                {
                  UpdateFilterSelection();
                }
              }
            }
          }
        }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void controlDateNavigator_NavigateBackwardDelegate(object sender, EventArgs e);
    private void controlDateNavigator_NavigateBackward( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new controlDateNavigator_NavigateBackwardDelegate(controlDateNavigator_NavigateBackward), new object[] { sender, e } );
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }

    private delegate void controlDateNavigator_NavigateForwardDelegate(object sender, EventArgs e);
    private void controlDateNavigator_NavigateForward( object sender, EventArgs e )
    {
      try
      {
        if ( m_mainForm.InvokeRequired )
          BeginInvoke( new controlDateNavigator_NavigateForwardDelegate(controlDateNavigator_NavigateForward), new object[] { sender, e } );
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }

    private delegate void controlTasks_EnterDelegate(object sender, EventArgs e);

    private delegate void dayView_AppointmentsDragDropDelegate(object sender, AppointmentsDragDropEventArgs e);
    /// <summary>
    /// Handles the end of a drag in the day view. The week and month views repeat the same steps.
    /// </summary>
    private async void dayView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new dayView_AppointmentsDragDropDelegate(dayView_AppointmentsDragDrop), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          // Clearing the flag first lets the window-state timer resume its checks, even if a later
          // step throws.
          m_appointmentDragInProgress = false;

          foreach ( Appointment appt in e.Appointments )
          {
            // An appointment dropped with no calendar, or with the unassigned owner, is moved to
            // the default calendar. This happens before EndDrag, so the drag always finishes with
            // a real owner.
            if ( appt.Owner == m_calendarInfo.Owners.UnassignedOwner || appt.Owner == null )
            {
              appt.Owner = m_mainForm.DefaultCalendar;
            }

            // Appointments are finished one at a time, in the order the event lists them. Each
            // EndDrag completes before the next begins.
            await m_mainForm.EndDrag( appt );
          }
        }
      }
      catch ( Exception error )
      {
        // The error is recorded and then rethrown rather than only displayed.
        ErrorHandler.StackError( error );
        throw;
      }
    }

    private delegate void dayView_AppointmentsDraggingDelegate(object sender, AppointmentsDraggingEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_MONTHVIEWSETTINGSMENUANDLOAD  // this handler stands in FormDesktopCalendar.MonthViewSettingsMenuAndLoad.cs too; that copy is built
    /// <summary>
    /// Drag in progress: this flag makes timerWindowState_Tick skip its checks until a drop clears
    /// it.
    /// </summary>
    private void dayView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new dayView_AppointmentsDraggingDelegate(dayView_AppointmentsDragging), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          m_appointmentDragInProgress = true;
          return;
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.StackError( error );
        throw;
      }
    }
#endif

    private delegate void dayView_BeforeAppointmentEditedDelegate( object sender, CancelableAppointmentEventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_MONTHVIEWSETTINGSMENUANDLOAD  // this handler stands in FormDesktopCalendar.MonthViewSettingsMenuAndLoad.cs too; that copy is built
    private async void dayView_BeforeAppointmentEdited( object sender, CancelableAppointmentEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new dayView_BeforeAppointmentEditedDelegate(dayView_BeforeAppointmentEdited), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          // Selection is switched for each appointment in turn, awaiting each switch before the
          // next.
          foreach ( Appointment appt in e.Appointments )
          {
            await m_mainForm.SwitchSelectedAppointments(appt);
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void dayView_BeforeAppointmentToolTipDisplayedDelegate(object sender, BeforeAppointmentToolTipDisplayedEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private void dayView_BeforeAppointmentToolTipDisplayed( object sender, BeforeAppointmentToolTipDisplayedEventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new dayView_BeforeAppointmentToolTipDisplayedDelegate(dayView_BeforeAppointmentToolTipDisplayed), new object[] { sender, e } );
      else
      {
      }
    }
#endif

    private delegate void dayView_KeyDownDelegate(object sender, KeyEventArgs e);
    /// <summary>
    /// Any key hides the tooltip. Delete removes the selected appointments.
    /// </summary>
    private async void dayView_KeyDown( object sender, KeyEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new dayView_KeyDownDelegate(dayView_KeyDown), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          HideTooltip();
          if ( e.KeyCode == Keys.Delete )
          {
            // The key press is suppressed so the view does not also act on Delete by itself.
            e.SuppressKeyPress = true;
            // Nothing is deleted when the selection is empty.
            if ( m_mainForm.CalendarInfo.SelectedAppointments.Count > 0 )
              await m_mainForm.DeleteSelectedAppointments();
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }

    private delegate void dayView_MouseDownDelegate(object sender, MouseEventArgs e);

    private delegate void dayView_MouseEnterElementDelegate(object sender, UIElementEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    /// <summary>
    /// Moving the pointer onto another element hides the current tooltip, so it cannot linger over
    /// the wrong item.
    /// </summary>
    private void dayView_MouseEnterElement( object sender, UIElementEventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new dayView_MouseEnterElementDelegate(dayView_MouseEnterElement), new object[] { sender, e } );
      else if (FormMain.AllowLocalProcessing)
        HideTooltip();
    }
#endif

    private delegate void monthView_AppointmentsDragDropDelegate(object sender, AppointmentsDragDropEventArgs e);
    private async void monthView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new monthView_AppointmentsDragDropDelegate(monthView_AppointmentsDragDrop), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          m_appointmentDragInProgress = false;

          foreach ( Appointment appt in e.Appointments )
          {
            if ( appt.Owner == m_calendarInfo.Owners.UnassignedOwner || appt.Owner == null )
            {
              appt.Owner = m_mainForm.DefaultCalendar;
            }

            await m_mainForm.EndDrag( appt );
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.StackError( error );
        throw;
      }
    }

    private delegate void monthView_AppointmentsDraggingDelegate(object sender, AppointmentsDraggingEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_MONTHVIEWSETTINGSMENUANDLOAD  // this handler stands in FormDesktopCalendar.MonthViewSettingsMenuAndLoad.cs too; that copy is built
    private void monthView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
    {
      try
      {
        if (Utilities.MainForm.InvokeRequired)
          BeginInvoke( new monthView_AppointmentsDraggingDelegate(monthView_AppointmentsDragging), new object[] { sender, e } );
        else
        {
          m_appointmentDragInProgress = true;
          return;
        }
      }
      catch (Exception error)
      {
        ErrorHandler.StackError( error );
        throw;
      }
    }
#endif

    private delegate void monthView_BeforeAppointmentEditDelegate(object sender, BeforeAppointmentEditEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_MONTHVIEWSETTINGSMENUANDLOAD  // this handler stands in FormDesktopCalendar.MonthViewSettingsMenuAndLoad.cs too; that copy is built
    private async void monthView_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new monthView_BeforeAppointmentEditDelegate(monthView_BeforeAppointmentEdit), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          foreach ( Appointment appt in e.Appointments )
          {
            await m_mainForm.SwitchSelectedAppointments(appt);
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void monthView_BeforeNoteEditDelegate(object sender, BeforeNoteEditEventArgs e);
    private void monthView_BeforeNoteEdit( object sender, BeforeNoteEditEventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new monthView_BeforeNoteEditDelegate(monthView_BeforeNoteEdit), new object[] { sender, e } );
      else
        HideTooltip();
    }

    private delegate void monthView_KeyDownDelegate(object sender, KeyEventArgs e);
    private async void monthView_KeyDown( object sender, KeyEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new monthView_KeyDownDelegate(monthView_KeyDown), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          HideTooltip();
          if ( e.KeyCode == Keys.Delete )
          {
            e.SuppressKeyPress = true;
            if ( m_calendarInfo.SelectedAppointments.Count > 0 )
              m_mainForm.DeleteSelectedAppointments();
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }

    private delegate void monthView_MouseDownDelegate(object sender, MouseEventArgs e);

    private delegate void monthView_MouseEnterElementDelegate(object sender, UIElementEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void monthView_MouseEnterElement( object sender, UIElementEventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new monthView_MouseEnterElementDelegate(monthView_MouseEnterElement), new object[] { sender, e } );
      else if ( FormMain.AllowLocalProcessing )
            HideTooltip();
    }
#endif
    
    private delegate void monthView_MoreActivityIndicatorClickedDelegate(object sender, MoreActivityIndicatorClickedEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    private void monthView_MoreActivityIndicatorClicked(object sender, MoreActivityIndicatorClickedEventArgs e)
    {
      try
      {
        if (Utilities.MainForm.InvokeRequired)
          BeginInvoke( new monthView_MoreActivityIndicatorClickedDelegate(monthView_MoreActivityIndicatorClicked), new object[] { sender, e } );
      }
      catch (Exception error)
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void monthView_VisibleChangedDelegate(object sender, EventArgs e);
#if UNUSED_OTHER_VERSION  // not called anywhere; it uses members of another version that no file holds
    /// <summary>
    /// The month view is scrolled each time its visibility changes.
    /// </summary>
    private void monthView_VisibleChanged( object sender, EventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new monthView_VisibleChangedDelegate(monthView_VisibleChanged), new object[] { sender, e } );
      else
        m_monthView.ScrollUpDown();
    }
#endif

    private delegate void monthView_WeekHeaderClickedDelegate(object sender, WeekHeaderClickedEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    /// <summary>
    /// Clicking a week header selects that week.
    /// </summary>
    private async void monthView_WeekHeaderClicked( object sender, WeekHeaderClickedEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new monthView_WeekHeaderClickedDelegate(monthView_WeekHeaderClicked), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          HideTooltip();
          // SelectWeek takes e.MonthOfNewYear and the week number as the event supplies them.
          m_monthView.SelectWeek( e.MonthOfNewYear, e.WeekNumber );
          // If the active date is not yet the week's first day, moving it there is enough. If it
          // already is, setting it again would change nothing, so the week's start-to-end range is
          // selected directly instead.
          if ( m_monthView.ActiveDate.Date != e.WeekStartDate.Date )
            m_monthView.ActiveDate = e.WeekStartDate.Date;
          else
            await SelectActiveDateRange(e.WeekStartDate.Date, e.WeekEndDate.Date);
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif
    
    private delegate void timerRefresh_TickDelegate(object sender, EventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private void timerRefresh_Tick(object sender, EventArgs e)
    {
      try
      {
        if (m_mainForm.InvokeRequired)
          BeginInvoke( new timerRefresh_TickDelegate(timerRefresh_Tick), new object[] { sender, e } );
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void timerWindowState_TickDelegate(object sender, EventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_FORMANDMONTHVIEWEVENTS  // this handler stands in FormDesktopCalendar.FormAndMonthViewEvents.cs too; that copy is built
    /// <summary>
    /// Periodically refreshes the window's activation state.
    /// </summary>
    private void timerWindowState_Tick( object sender, EventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new timerWindowState_TickDelegate(timerWindowState_Tick), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          // The refresh is skipped while loading, while a modal form is open, while hidden, while
          // the right-click menu is open, or while an appointment is being dragged. Refreshing in
          // any of these states could change the window mode in the middle of the user's action.
          if ( this.m_loading || m_mainForm.IsModalFormActive || !this.Visible || m_rightClickMenuOpen || m_appointmentDragInProgress )
            return;

          // Throttled to at most once every 5 seconds, however often the timer ticks. For example,
          // a refresh at 10:00:00 sets the next allowed time to 10:00:05, and ticks before then do
          // nothing.
          if ( DateTime.Now >= m_windowStateCheckTime )
          {
            UpdateModeWindowActivated();
            m_windowStateCheckTime = DateTime.Now.AddSeconds( 5 );
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void ultraGridEvents_AfterSelectChangeDelegate(object sender, AfterSelectChangeEventArgs e);

#if UNUSED_OTHER_VERSION  // not called anywhere; it uses members of another version that no file holds
    /// <summary>
    /// Returns true when the grid's active row holds an activity that starts or stops inside the
    /// day-view range containing the active date. Both bounds are inclusive. For example, with a
    /// range of 9:00–17:00, an activity running 16:00–18:00 counts because its start is inside, and
    /// so does one running 8:00–9:00 because its stop equals the range start. Returns false when
    /// there is no active row, no calendar, no range or no activity.
    /// </summary>
    private bool IsActiveDateWithinRange(UltraGridEx grid)
    {
      if (grid.ActiveRow == null || Calendar == null)
        return false;
      DateTime activeDate = Calendar.DayView.ActiveDate;
      DateRange activeRange = Calendar.DayView.DisplayRanges.GetRange( activeDate );
      if (activeRange != null)
      {
        ActivityBase activitiy = grid.ActiveRow.ListObject as ActivityBase;
        if (activitiy != null)
        {
          {
            if ((activeRange.Start <= activitiy.Start && activitiy.Start <= activeRange.Stop) || (activeRange.Start <= activitiy.Stop && activitiy.Stop <= activeRange.Stop))
              return true;
          }
        }
        return false;
      }
      else
        return false;
    }
#endif
    
#if UNUSED_OTHER_VERSION  // not called anywhere; it uses members of another version that no file holds
    /// <summary>
    /// If the active row's activity already falls inside the displayed range, nothing changes.
    /// Otherwise the grid moves to the earliest activity that starts at or after the active date.
    /// </summary>
    private void UpdateActiveDateWithinRange(UltraGridEx grid)
    {
      if (grid.ActiveRow == null)
        return;
      DateTime activeDate = Calendar.DayView.ActiveDate;
      DateRange activeRange = Calendar.DayView.DisplayRanges.GetRange( activeDate );
      if (activeRange != null)
      {
        ActivityBase activitiy = grid.ActiveRow.ListObject as ActivityBase;
        if (activitiy != null)
        {
          if (activeRange.Start <= activitiy.Start && activitiy.Start <= activeRange.Stop)
            return;
          if (activeRange.Start <= activitiy.Stop && activitiy.Stop <= activeRange.Stop)
            return;
        }
      }
      // The search starts one year from now. Only activities starting before that can be chosen,
      // and the active row stays as it was when none qualify. For example, with the active date 1
      // March and activities starting 5 March and 2 March, the loop ends on the row for 2 March.
      DateTime start = DateTime.Now.AddYears(1);
      foreach (UltraGridRow row in grid.Rows)
      {
        ActivityBase activitiy = row.ListObject as ActivityBase;
        if (activitiy == null)
          continue;

        // The strict less-than keeps the first row found when two activities share the same start.
        if (activeDate <= activitiy.Start && activitiy.Start < start)
        {
          start = activitiy.Start;
          grid.ActiveRow = row;
        }
      }
    }
#endif

    private delegate void ultraGridEvents_DoubleClickRowDelegate(object sender, DoubleClickRowEventArgs e);

    private delegate void ultraToolbarsManager_ToolClickDelegate(object sender, ToolClickEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_TOOLCLICK  // this handler stands in FormDesktopCalendar.ToolClick.cs too; that copy is built
    /// <summary>
    /// Any toolbar click counts as user activity and resets the main form's idle time.
    /// </summary>
    private void ultraToolbarsManager_ToolClick( object sender, ToolClickEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new ultraToolbarsManager_ToolClickDelegate(ultraToolbarsManager_ToolClick), new object[] { sender, e } );
        else
          m_mainForm.ResetIdleTime();
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void ultraTrackBarOpacity_ValueChangedDelegate(object sender, EventArgs e);

    private delegate void weekView_AppointmentsDragDropDelegate(object sender, AppointmentsDragDropEventArgs e);
    private async void weekView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new weekView_AppointmentsDragDropDelegate(weekView_AppointmentsDragDrop), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          m_appointmentDragInProgress = false;

          foreach ( Appointment appt in e.Appointments )
          {
            if ( appt.Owner == m_calendarInfo.Owners.UnassignedOwner || appt.Owner == null )
            {
              appt.Owner = m_mainForm.DefaultCalendar;
            }

            await m_mainForm.EndDrag( appt );
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.StackError( error );
        throw;
      }
    }

    private delegate void weekView_AppointmentsDraggingDelegate(object sender, AppointmentsDraggingEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private void weekView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
    {
      try
      {
        if (Utilities.MainForm.InvokeRequired)
          BeginInvoke( new weekView_AppointmentsDraggingDelegate(weekView_AppointmentsDragging), new object[] { sender, e } );
        else
        {
          m_appointmentDragInProgress = true;
          return;
        }
      }
      catch (Exception error)
      {
        ErrorHandler.StackError( error );
        throw;
      }
    }
#endif

    private delegate void weekView_BeforeAppointmentEditDelegate(object sender, BeforeAppointmentEditEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private async void weekView_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new weekView_BeforeAppointmentEditDelegate(weekView_BeforeAppointmentEdit), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          foreach ( Appointment appt in e.Appointments )
          {
            await m_mainForm.SwitchSelectedAppointments(appt);
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void weekView_BeforeAppointmentEditedDelegate( object sender, CancelableAppointmentEventArgs e );
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private async void weekView_BeforeAppointmentEdited( object sender, CancelableAppointmentEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new weekView_BeforeAppointmentEditedDelegate(weekView_BeforeAppointmentEdited), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          foreach ( Appointment appt in e.Appointments )
          {
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }
#endif

    private delegate void weekView_BeforeAppointmentToolTipDisplayedDelegate(object sender, BeforeAppointmentToolTipDisplayedEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private void weekView_BeforeAppointmentToolTipDisplayed( object sender, BeforeAppointmentToolTipDisplayedEventArgs e )
    {
      // In the week view, showing an appointment tooltip hides the form's own tooltip first, so
      // the two never appear together.
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new weekView_BeforeAppointmentToolTipDisplayedDelegate(weekView_BeforeAppointmentToolTipDisplayed), new object[] { sender, e } );
        else if (FormMain.AllowLocalProcessing)
          HideTooltip();
    }
#endif

    private delegate void weekView_BeforeNoteEditDelegate(object sender, BeforeNoteEditEventArgs e);
    private void weekView_BeforeNoteEdit( object sender, BeforeNoteEditEventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new weekView_BeforeNoteEditDelegate(weekView_BeforeNoteEdit), new object[] { sender, e } );
      else if ( FormMain.AllowLocalProcessing )
        HideTooltip();
    }

    private delegate void weekView_DoubleClickDelegate(object sender, MouseEventArgs e);

    private delegate void weekView_KeyDownDelegate(object sender, KeyEventArgs e);
    private async void weekView_KeyDown( object sender, KeyEventArgs e )
    {
      try
      {
        if ( Utilities.MainForm.InvokeRequired )
          BeginInvoke( new weekView_KeyDownDelegate(weekView_KeyDown), new object[] { sender, e } );
        else if ( FormMain.AllowLocalProcessing )
        {
          HideTooltip();
          if ( e.KeyCode == Keys.Delete )
          {
            e.SuppressKeyPress = true;
            if ( m_calendarInfo.SelectedAppointments.Count > 0 )
              await m_mainForm.DeleteSelectedAppointments();
          }
        }
      }
      catch ( Exception error )
      {
        ErrorHandler.DisplayError( error );
      }
    }

    private delegate void weekView_MouseDownDelegate(object sender, MouseEventArgs e);

    private delegate void weekView_MouseEnterElementDelegate(object sender, UIElementEventArgs e);
#if DUPLICATE_OF_FORMDESKTOPCALENDAR_CONTROLEVENTS  // this handler stands in FormDesktopCalendar.ControlEvents.cs too; that copy is built
    private void weekView_MouseEnterElement( object sender, UIElementEventArgs e )
    {
      if ( Utilities.MainForm.InvokeRequired )
        BeginInvoke( new weekView_MouseEnterElementDelegate(weekView_MouseEnterElement), new object[] { sender, e } );
      else if (FormMain.AllowLocalProcessing)
        HideTooltip();
    }
#endif
  }
}
