/*
 * Hosts a timeline view under a date-navigator strip in a borderless form. It passes most timeline
 * and navigator events on through its own public events, and it keeps the navigator's date range
 * and zoom buttons in step with what the timeline shows. Resizing an event appointment is wrapped
 * in an undo edit on Utilities.UndoStack: AppointmentResizing opens an UndoEditEvent, and
 * AppointmentResized or AppointmentEditModeExited closes it with the event's UID. Any other
 * appointment type clears the stack instead. UI event handlers report exceptions through
 * ErrorHandler.DisplayError, while the range and zoom helpers call StackError and rethrow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
  public class FormTimelineView : Form
  {
    private bool m_fileDragDropActive;
    private IContainer components;
    private ControlTimelineView ultraTimelineView;
    private ControlDateNavigator controlDateNavigator;
    /// <summary>
    /// One-shot delay: InitializeComponent sets a 1000 ms interval, and each Tick stops the timer
    /// before raising MouseEnterElement.
    /// </summary>
    private Timer timerTooltip;

    /// <summary>
    /// Opens the undo edit at the first Resizing event of a drag, so the UndoEditEvent is built
    /// from the appointment before it changes. Later Resizing events of the same drag find an
    /// operation in progress and return, which keeps that first snapshot. Appointments whose Tag is
    /// not event data are not recorded, so the stack is cleared.
    /// </summary>
    private void ultraTimelineView_AppointmentResizing(
      object sender,
      AppointmentResizingEventArgs e)
    {
      try
      {
        if (e.Appointment.Tag is SerializableEventData)
        {
          if (Utilities.UndoStack.CurrentOperation != null)
            return;
          UndoEditEvent undoEditEvent = new UndoEditEvent(e.Appointment);
          undoEditEvent.Operation = SR.GetString("RESCHEDULE_EVENT");
          Utilities.UndoStack.BeginEdit(undoEditEvent);
        }
        else
          Utilities.UndoStack.ClearStack();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Closes the edit that AppointmentResizing opened. If the current operation is not an
    /// UndoEditEvent, nothing is ended.
    /// </summary>
    private void ultraTimelineView_AppointmentResized(
      object sender,
      AppointmentResizedEventArgs e)
    {
      try
      {
        if (e.Appointment.Tag is SerializableEventData)
        {
          if (!(Utilities.UndoStack.CurrentOperation is UndoEditEvent))
            return;
          UndoEditEvent currentOperation = (UndoEditEvent) Utilities.UndoStack.CurrentOperation;
          // The UID is set on the operation before EndEdit commits it to the stack.
          currentOperation.EventId = Utilities.GetEventData(e.Appointment).UID;
          Utilities.UndoStack.EndEdit();
        }
        else
        {
          // A note cannot keep a length. Its end is reset to its start and it is marked all-day.
          // For example, a note dragged from Monday 09:00 to Wednesday 17:00 ends up at Monday
          // 09:00 with no span.
          if (e.Appointment.Tag is SerializableNoteData)
          {
            e.Appointment.EndDateTime = e.Appointment.StartDateTime;
            e.Appointment.AllDayEvent = true;
          }
          Utilities.UndoStack.ClearStack();
        }
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Closes whatever UndoEditEvent is current after an in-place edit, relabelling it as a rename
    /// and stamping the event UID before EndEdit.
    /// </summary>
    private void ultraTimelineView_AppointmentEditModeExited(
      object sender,
      AppointmentEditModeExitedEventArgs e)
    {
      try
      {
        if (e.Appointment.Tag is SerializableEventData)
        {
          if (!(Utilities.UndoStack.CurrentOperation is UndoEditEvent))
            return;
          UndoEditEvent currentOperation = (UndoEditEvent) Utilities.UndoStack.CurrentOperation;
          currentOperation.Operation = SR.GetString("RENAME_EVENT");
          currentOperation.EventId = Utilities.GetEventData(e.Appointment).UID;
          Utilities.UndoStack.EndEdit();
        }
        else
          Utilities.UndoStack.ClearStack();
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Pins the navigator to its preferred height on every resize. The equality check skips the
    /// assignment when no change is needed.
    /// </summary>
    private void FormTimelineView_Resize(object sender, EventArgs e)
    {
      try
      {
        if (controlDateNavigator.Height == controlDateNavigator.PreferredHeight)
          return;
        controlDateNavigator.Height = controlDateNavigator.PreferredHeight;
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void controlDateNavigator_ZoomInClick(object sender, EventArgs e)
    {
    }

    private void controlDateNavigator_ZoomOutClick(object sender, EventArgs e)
    {
    }

    private void ultraTimelineView_MouseWheelMoved(object sender, MouseEventArgs e)
    {
    }

    private void ultraTimelineView_DragDrop(object sender, DragEventArgs e)
    {
    }

    private void ultraTimelineView_DragEnter(object sender, DragEventArgs e)
    {
    }

    private void ultraTimelineView_DragOver(object sender, DragEventArgs e)
    {
    }

    private void timerTooltip_Tick(object sender, EventArgs e)
    {
      try
      {
        this.timerTooltip.Stop();
        this.timerTooltip.Enabled = false;
        if (this.MouseEnterElement == null)
          return;
        this.MouseEnterElement(sender, null);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Write-only property. It hands the calendar data to the timeline and hooks the selection and
    /// active-day handlers on that same object. Dispose later unhooks them from whatever
    /// CalendarInfo is current at that time.
    /// </summary>
    public UltraCalendarInfo CalendarInfo
    {
      set
      {
        this.ultraTimelineView.CalendarInfo = value;
        this.ultraTimelineView.CalendarInfo.AfterSelectedAppointmentsChange += new EventHandler(this.CalendarInfo_AfterSelectedAppointmentsChange);
        this.ultraTimelineView.CalendarInfo.AfterActiveDayChanged += new AfterActiveDayChangedEventHandler(this.CalendarInfo_AfterActiveDayChanged);
      }
    }

    /// <summary>
    /// Scrolls the timeline to 08:00 of a new active day, but only when that day lies outside the
    /// navigator's StartDate..EndDate and is not the start day of the current selection. For
    /// example, if the navigator shows the 3rd to the 9th and the 12th becomes active, the view
    /// moves to the 12th at 08:00; if the 5th becomes active, nothing happens.
    /// </summary>
    private void CalendarInfo_AfterActiveDayChanged(
      object sender,
      AfterActiveDayChangedEventArgs e)
    {
      if (e.Day == null)
        return;
      if (this.ultraTimelineView.SelectedDateTimeRange != null)
      {
        if (e.Day.Date == this.ultraTimelineView.SelectedDateTimeRange.StartDateTime.Date)
          return;
      }
      if (!(e.Day.Date < this.controlDateNavigator.StartDate) && !(e.Day.Date > this.controlDateNavigator.EndDate))
        return;
      this.ultraTimelineView.EnsureDateTimeVisible(e.Day.Date.AddHours(8.0));
    }

    /// <summary>
    /// Looks only at the first selected appointment. A start in year 1 or earlier is treated as
    /// unset and ignored. The view scrolls only when the start falls outside the navigator range
    /// and ProgramSettings.SingleOverlayInTimelineView is on.
    /// </summary>
    private void CalendarInfo_AfterSelectedAppointmentsChange(object sender, EventArgs e)
    {
      try
      {
        if (this.ultraTimelineView.CalendarInfo.SelectedAppointments.Count <= 0)
          return;
        DateTime startDateTime = this.ultraTimelineView.CalendarInfo.SelectedAppointments[0].StartDateTime;
        if (startDateTime.Year <= 1 || startDateTime >= this.controlDateNavigator.StartDate && startDateTime <= this.controlDateNavigator.EndDate || !ProgramSettings.SingleOverlayInTimelineView)
          return;
        this.ultraTimelineView.EnsureAppointmentVisible(this.ultraTimelineView.CalendarInfo.SelectedAppointments[0]);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    public UltraTimelineView TimelineView
    {
      get
      {
        return this.ultraTimelineView;
      }
    }

    /// <summary>
    /// Only the date part of the visible start is returned; the time of day is dropped.
    /// </summary>
    public DateTime FirstDisplayedDate
    {
      get
      {
        return this.ultraTimelineView.VisibleDateTimeRange.StartDateTime.Date;
      }
    }

    /// <summary>
    /// Only the date part of the visible end is returned.
    /// </summary>
    public DateTime LastDisplayedDate
    {
      get
      {
        return this.ultraTimelineView.VisibleDateTimeRange.EndDateTime.Date;
      }
    }

    public event AppointmentsDragDropHandler AppointmentsDragDrop;

    public event AppointmentsDraggingHandler AppointmentsDragging;

    public event AppointmentEnteringEditModeHandler AppointmentEnteringEditMode;

    public event AppointmentToolTipDisplayingHandler AppointmentToolTipDisplaying;

    public event KeyEventHandler KeyDown;

    public event MouseEventHandler MouseDown;

    public event MouseEventHandler MouseDoubleClick;

    public event UIElementEventHandler MouseEnterElement;

    public event EventHandler MaximizeCommanded;

    public event EventHandler RestoreCommanded;

    public event EventHandler SettingsButtonClicked;

    /// <summary>
    /// Re-entry guard for ultraTimelineView_ColumnHeaderInitializing, cleared while UpdateDateRange
    /// runs.
    /// </summary>
    private bool m_processEvents = true;

    public FormTimelineView()
    {
      this.InitializeComponent();
      // Replaces the MONTH view that InitializeComponent assigns.
      this.controlDateNavigator.View = ControlDateNavigator.ViewType.TIMELINE;
      this.ultraTimelineView.DrawFilter = new TimelineViewDrawFilter();
    }

    /// <summary>
    /// Reads the current PrimaryInterval, so the result reflects only the interval at call time.
    /// Zoom-in is disabled at 15 minutes or less; otherwise zoom-out stays enabled only below 28
    /// days. For example, 15 minutes gives zoom-in off and zoom-out on, 7 days gives both on, and
    /// 28 days gives zoom-in on and zoom-out off.
    /// </summary>
    public void UpdateZoomEnabled()
    {
      try
      {
        this.controlDateNavigator.EnableZoomIn = true;
        this.controlDateNavigator.EnableZoomOut = true;
        if (this.ultraTimelineView.PrimaryInterval.NormalSpan.TotalMinutes <= 15.0)
          this.controlDateNavigator.EnableZoomIn = false;
        else
          this.controlDateNavigator.EnableZoomOut = this.ultraTimelineView.PrimaryInterval.NormalSpan.TotalDays < 28.0;
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw ex;
      }
    }

    /// <summary>
    /// Gives the navigator the start of the last whole interval as its end date. An end that is not
    /// on midnight is pushed forward one minute, and then one primary span is subtracted. For
    /// example, with a one-day interval and a visible range from the 1st 00:00 to the 7th 23:59,
    /// the end becomes the 8th 00:00, then the 7th 00:00, so the navigator shows the 1st to the
    /// 7th.
    /// </summary>
    private void UpdateDateRange()
    {
      try
      {
        DateTime startDateTime = this.ultraTimelineView.VisibleDateTimeRange.StartDateTime;
        DateTime endDateTime = this.ultraTimelineView.VisibleDateTimeRange.EndDateTime;
        if (endDateTime.Date != endDateTime)
          endDateTime = endDateTime.AddMinutes(1.0);
        DateTime endDate = endDateTime.Subtract(this.ultraTimelineView.PrimaryInterval.NormalSpan);
        this.controlDateNavigator.TimelineInterval = this.ultraTimelineView.PrimaryInterval.NormalSpan;
        this.controlDateNavigator.SetCurrentDateRange(startDateTime, endDate);
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw;
      }
    }

    /// <summary>
    /// Converts the screen cursor position into timeline client coordinates and returns whatever
    /// AppointmentFromPoint gives for that point.
    /// </summary>
    private Appointment GetAppointmentAtMousePosition()
    {
      Point mousePosition = Control.MousePosition;
      Point client = this.ultraTimelineView.PointToClient(mousePosition);
      return this.ultraTimelineView.AppointmentFromPoint(client);
    }

    /// <summary>
    /// Forwards the navigator's command to subscribers of this form's event, passing the
    /// navigator's own sender and arguments. The restore and settings handlers below work the same
    /// way.
    /// </summary>
    private void controlDateNavigator_MaximizeCommanded(object sender, EventArgs e)
    {
      try
      {
        if (this.MaximizeCommanded == null)
          return;
        this.MaximizeCommanded(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void controlDateNavigator_RestoreCommanded(object sender, EventArgs e)
    {
      try
      {
        if (this.RestoreCommanded == null)
          return;
        this.RestoreCommanded(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void controlDateNavigator_SettingsButtonClicked(object sender, EventArgs e)
    {
      try
      {
        if (this.SettingsButtonClicked == null)
          return;
        this.SettingsButtonClicked(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Copies the timeline's selected time span into CalendarInfo.SelectedDateRanges. A null range
    /// is ignored.
    /// </summary>
    private void ultraTimelineView_SelectedDateTimeRangeChanged(
      object sender,
      SelectedDateTimeRangeChangedEventArgs e)
    {
      try
      {
        if (e.Range == null)
          return;
        this.ultraTimelineView.CalendarInfo.SelectedDateRanges.Add(e.Range.StartDateTime, e.Range.EndDateTime, true);
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw;
      }
    }

    /// <summary>
    /// Recomputes the navigator range whenever headers are initialized. The flag makes a nested
    /// ColumnHeaderInitializing raised during UpdateDateRange return at once. The finally block
    /// restores the flag even when the exception is rethrown.
    /// </summary>
    private void ultraTimelineView_ColumnHeaderInitializing(
      object sender,
      ColumnHeaderInitializingEventArgs e)
    {
      if (!this.m_processEvents)
        return;
      try
      {
        this.m_processEvents = false;
        this.UpdateDateRange();
      }
      catch (Exception ex)
      {
        ErrorHandler.StackError(ex);
        throw;
      }
      finally
      {
        this.m_processEvents = true;
      }
    }

    /// <summary>
    /// Scrolls back by one primary interval. Ctrl+Left also reaches this handler through
    /// ultraTimelineView_KeyDown.
    /// </summary>
    private void controlDateNavigator_NavigateBackward(object sender, EventArgs e)
    {
      try
      {
        this.ultraTimelineView.PerformAction(UltraTimelineViewAction.ScrollBackwardOneInterval);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void controlDateNavigator_NavigateForward(object sender, EventArgs e)
    {
      try
      {
        this.ultraTimelineView.PerformAction(UltraTimelineViewAction.ScrollForwardOneInterval);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Pass-through handlers: each raises the matching public event with the timeline as sender.
    /// Exceptions from subscribers are shown rather than propagated.
    /// </summary>
    private void ultraTimelineView_AppointmentsDragDrop(
      object sender,
      AppointmentsDragDropEventArgs e)
    {
      try
      {
        if (this.AppointmentsDragDrop == null)
          return;
        this.AppointmentsDragDrop(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraTimelineView_AppointmentsDragging(
      object sender,
      AppointmentsDraggingEventArgs e)
    {
      try
      {
        if (this.AppointmentsDragging == null)
          return;
        this.AppointmentsDragging(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraTimelineView_AppointmentEnteringEditMode(
      object sender,
      AppointmentEnteringEditModeEventArgs e)
    {
      try
      {
        if (this.AppointmentEnteringEditMode == null)
          return;
        this.AppointmentEnteringEditMode(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraTimelineView_AppointmentToolTipDisplaying(
      object sender,
      AppointmentToolTipDisplayingEventArgs e)
    {
      try
      {
        if (this.AppointmentToolTipDisplaying == null)
          return;
        this.AppointmentToolTipDisplaying(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraTimelineView_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        // Ctrl+Left and Ctrl+Right scroll by one interval. The key is then still forwarded to
        // KeyDown subscribers.
        if (e.KeyCode == Keys.Left && e.Control)
          this.controlDateNavigator_NavigateBackward(this, null);
        else if (e.KeyCode == Keys.Right && e.Control)
          this.controlDateNavigator_NavigateForward(this, null);
        if (this.KeyDown == null)
          return;
        this.KeyDown(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraTimelineView_MouseDown(object sender, MouseEventArgs e)
    {
      try
      {
        if (this.MouseDown == null)
          return;
        this.MouseDown(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    private void ultraTimelineView_MouseEnterElement(object sender, UIElementEventArgs e)
    {
    }

    private void ultraTimelineView_MouseLeaveElement(object sender, UIElementEventArgs e)
    {
    }

    private void ultraTimelineView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      try
      {
        if (this.MouseDoubleClick == null)
          return;
        this.MouseDoubleClick(sender, e);
      }
      catch (Exception ex)
      {
        ErrorHandler.DisplayError(ex);
      }
    }

    /// <summary>
    /// Disposes the container first, then unhooks handlers. Any exception during unhooking is
    /// swallowed, so base.Dispose always runs, but the removals after the failing line are skipped.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      try
      {
        this.ultraTimelineView.CalendarInfo.AfterSelectedAppointmentsChange -= new EventHandler(this.CalendarInfo_AfterSelectedAppointmentsChange);
        this.ultraTimelineView.CalendarInfo.AfterActiveDayChanged -= new AfterActiveDayChangedEventHandler(this.CalendarInfo_AfterActiveDayChanged);
        this.ultraTimelineView.AppointmentEnteringEditMode -= new AppointmentEnteringEditModeHandler(this.ultraTimelineView_AppointmentEnteringEditMode);
        this.ultraTimelineView.AppointmentToolTipDisplaying -= new AppointmentToolTipDisplayingHandler(this.ultraTimelineView_AppointmentToolTipDisplaying);
        this.ultraTimelineView.AppointmentEditModeExited -= new AppointmentEditModeExitedHandler(this.ultraTimelineView_AppointmentEditModeExited);
        this.ultraTimelineView.MouseDown -= new MouseEventHandler(this.ultraTimelineView_MouseDown);
        this.ultraTimelineView.MouseDoubleClick -= new MouseEventHandler(this.ultraTimelineView_MouseDoubleClick);
        this.ultraTimelineView.AppointmentsDragDrop -= new AppointmentsDragDropHandler(this.ultraTimelineView_AppointmentsDragDrop);
        this.ultraTimelineView.KeyDown -= new KeyEventHandler(this.ultraTimelineView_KeyDown);
        this.ultraTimelineView.AppointmentResized -= new AppointmentResizedHandler(this.ultraTimelineView_AppointmentResized);
        this.ultraTimelineView.SelectedDateTimeRangeChanged -= new SelectedDateTimeRangeChangedHandler(this.ultraTimelineView_SelectedDateTimeRangeChanged);
        this.ultraTimelineView.AppointmentResizing -= new AppointmentResizingHandler(this.ultraTimelineView_AppointmentResizing);
        this.ultraTimelineView.AppointmentsDragging -= new AppointmentsDraggingHandler(this.ultraTimelineView_AppointmentsDragging);
        this.ultraTimelineView.ColumnHeaderInitializing -= new ColumnHeaderInitializingHandler(this.ultraTimelineView_ColumnHeaderInitializing);
        this.ultraTimelineView.MouseEnterElement -= new UIElementEventHandler(this.ultraTimelineView_MouseEnterElement);
        this.controlDateNavigator.ZoomInClick -= new EventHandler(this.controlDateNavigator_ZoomInClick);
        this.controlDateNavigator.SettingsButtonClicked -= new EventHandler(this.controlDateNavigator_SettingsButtonClicked);
        this.controlDateNavigator.NavigateForward -= new EventHandler(this.controlDateNavigator_NavigateForward);
        this.controlDateNavigator.NavigateBackward -= new EventHandler(this.controlDateNavigator_NavigateBackward);
        this.controlDateNavigator.ZoomOutClick -= new EventHandler(this.controlDateNavigator_ZoomOutClick);
        this.Resize -= new EventHandler(this.FormTimelineView_Resize);
      }
      catch
      {
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the navigator docked to the top (34 px) and the timeline filling the rest. The
    /// primary interval is set in minutes. SynchronizeWithActiveDay is off, so following the active
    /// day is left to CalendarInfo_AfterActiveDayChanged. The timer is also created here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DateInterval dateInterval = new DateInterval();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      TimeInterval timeInterval = new TimeInterval();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (FormTimelineView));
      this.ultraTimelineView = new ControlTimelineView();
      this.controlDateNavigator = new ControlDateNavigator();
      this.timerTooltip = new Timer(this.components);
      this.ultraTimelineView.BeginInit();
      this.SuspendLayout();
      appearance1.TextHAlignAsString = "Center";
      dateInterval.HeaderAppearance = appearance1;
      dateInterval.HeaderTextFormat = "D";
      this.ultraTimelineView.AdditionalIntervals.Add(dateInterval);
      this.ultraTimelineView.AllowDrop = true;
      appearance2.TextHAlignAsString = "Center";
      this.ultraTimelineView.ColumnHeaderAppearance = appearance2;
      this.ultraTimelineView.ColumnWidth = 0;
      this.ultraTimelineView.Dock = DockStyle.Fill;
      this.ultraTimelineView.Location = new Point(0, 34);
      this.ultraTimelineView.MinimumRowResizeHeight = 25;
      this.ultraTimelineView.Name = "ultraTimelineView";
      this.ultraTimelineView.OwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Separate;
      this.ultraTimelineView.OwnerHeaderTextOrientation = new TextOrientationInfo(0, TextFlowDirection.Horizontal);
      timeInterval.IntervalUnits = TimeIntervalUnits.Minutes;
      timeInterval.LabelText = "Primary";
      this.ultraTimelineView.PrimaryInterval = timeInterval;
      this.ultraTimelineView.Size = new Size(866, 512);
      this.ultraTimelineView.SynchronizeWithActiveDay = DefaultableBoolean.False;
      this.ultraTimelineView.TabIndex = 0;
      this.ultraTimelineView.MouseWheelMoved += new MouseEventHandler(this.ultraTimelineView_MouseWheelMoved);
      this.ultraTimelineView.SelectedDateTimeRangeChanged += new SelectedDateTimeRangeChangedHandler(this.ultraTimelineView_SelectedDateTimeRangeChanged);
      this.ultraTimelineView.AppointmentToolTipDisplaying += new AppointmentToolTipDisplayingHandler(this.ultraTimelineView_AppointmentToolTipDisplaying);
      this.ultraTimelineView.ColumnHeaderInitializing += new ColumnHeaderInitializingHandler(this.ultraTimelineView_ColumnHeaderInitializing);
      this.ultraTimelineView.AppointmentEnteringEditMode += new AppointmentEnteringEditModeHandler(this.ultraTimelineView_AppointmentEnteringEditMode);
      this.ultraTimelineView.AppointmentEditModeExited += new AppointmentEditModeExitedHandler(this.ultraTimelineView_AppointmentEditModeExited);
      this.ultraTimelineView.AppointmentsDragging += new AppointmentsDraggingHandler(this.ultraTimelineView_AppointmentsDragging);
      this.ultraTimelineView.AppointmentResizing += new AppointmentResizingHandler(this.ultraTimelineView_AppointmentResizing);
      this.ultraTimelineView.AppointmentsDragDrop += new AppointmentsDragDropHandler(this.ultraTimelineView_AppointmentsDragDrop);
      this.ultraTimelineView.AppointmentResized += new AppointmentResizedHandler(this.ultraTimelineView_AppointmentResized);
      this.ultraTimelineView.MouseEnterElement += new UIElementEventHandler(this.ultraTimelineView_MouseEnterElement);
      this.ultraTimelineView.MouseLeaveElement += new UIElementEventHandler(this.ultraTimelineView_MouseLeaveElement);
      this.ultraTimelineView.DragDrop += new DragEventHandler(this.ultraTimelineView_DragDrop);
      this.ultraTimelineView.DragEnter += new DragEventHandler(this.ultraTimelineView_DragEnter);
      this.ultraTimelineView.DragOver += new DragEventHandler(this.ultraTimelineView_DragOver);
      this.ultraTimelineView.KeyDown += new KeyEventHandler(this.ultraTimelineView_KeyDown);
      this.ultraTimelineView.MouseDoubleClick += new MouseEventHandler(this.ultraTimelineView_MouseDoubleClick);
      this.ultraTimelineView.MouseDown += new MouseEventHandler(this.ultraTimelineView_MouseDown);
      this.controlDateNavigator.BackColor = Color.Transparent;
      this.controlDateNavigator.Dock = DockStyle.Top;
      this.controlDateNavigator.EnableZoomIn = true;
      this.controlDateNavigator.EnableZoomOut = true;
      this.controlDateNavigator.Location = new Point(0, 0);
      this.controlDateNavigator.Name = "controlDateNavigator";
      this.controlDateNavigator.Size = new Size(866, 34);
      this.controlDateNavigator.TabIndex = 3;
      this.controlDateNavigator.View = ControlDateNavigator.ViewType.MONTH;
      this.controlDateNavigator.NavigateBackward += new EventHandler(this.controlDateNavigator_NavigateBackward);
      this.controlDateNavigator.NavigateForward += new EventHandler(this.controlDateNavigator_NavigateForward);
      this.controlDateNavigator.SettingsButtonClicked += new EventHandler(this.controlDateNavigator_SettingsButtonClicked);
      this.controlDateNavigator.ZoomOutClick += new EventHandler(this.controlDateNavigator_ZoomOutClick);
      this.controlDateNavigator.ZoomInClick += new EventHandler(this.controlDateNavigator_ZoomInClick);
      this.timerTooltip.Interval = 1000;
      this.timerTooltip.Tick += new EventHandler(this.timerTooltip_Tick);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = Color.White;
      this.ClientSize = new Size(866, 546);
      this.Controls.Add(this.ultraTimelineView);
      this.Controls.Add(this.controlDateNavigator);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.Icon = (Icon) resources.GetObject("$this.Icon");
      this.Name = "FormTimelineView";
      this.ShowInTaskbar = false;
      this.Text = "Timeline";
      this.Resize += new EventHandler(this.FormTimelineView_Resize);
      this.ultraTimelineView.EndInit();
      this.ResumeLayout(false);
    }
  }
}
