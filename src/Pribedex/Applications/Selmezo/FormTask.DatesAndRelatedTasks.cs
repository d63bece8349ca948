/*
 * Runs the Start/Due and Related parts of the task form and detaches the form's event handlers on
 * disposal. The start and due combos each choose a scheduling mode. Their handlers show or hide
 * the matching date, time, preceding-task and estimate controls, and each also writes a matching
 * mode into the other combo. Setting that value can fire the other combo's ValueChanged, so the
 * two handlers must agree on which pairs are stable. Date and time pickers hand off to
 * ValidateStartDateTime and ValidateDueDateTime. Most handlers set m_dirtyFlag only once
 * m_initialized is true, so loading a task into the controls does not count as an edit.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Speech.Synthesis;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinExplorerBar;

namespace Pribedex.Applications.Selmezo
    {
    public partial class FormTask : LocalizableForm
        {
        /// <summary>
        /// Runs when the user picks a start mode, and also when ultraComboEditorDue_ValueChanged
        /// writes the start combo. Each case sets which of the start date and time pickers, the
        /// preceding-task box, the estimate fields and the due fields are visible. A value that
        /// matches no case changes no visibility but still marks the task dirty.
        /// </summary>
        private void ultraComboEditorStart_ValueChanged(object sender, EventArgs e)
            {
            try
                {
                // A null Value throws here, and the catch at the end shows the error through
                // ErrorHandler.DisplayError.
                switch (ultraComboEditorStart.Value.ToString())
                    {
                    case "No start date":
                        {
                        controlCalendarComboStartDate.Visible = false;
                        controlTimePickerDropDownStartTime.Visible = false;
                        ultraTextEditorPrecedingTask.Visible = false;

                        ultraLabelEstimatedTimeToComplete.Visible = false;
                        ultraComboEditorEstimatedTimeToComplete.Visible = false;

                        ultraLabelDue.Visible = true;
                        ultraComboEditorDue.Visible = true;
                        // The due pickers follow the current due mode without changing it. For
                        // example, with due "On date" the due date picker shows and the due time
                        // picker stays hidden.
                        controlCalendarComboDueDate.Visible = ultraComboEditorDue.Value.ToString() == "On date" || ultraComboEditorDue.Value.ToString() == "On date/time";
                        controlTimePickerDropDownDueTime.Visible = ultraComboEditorDue.Value.ToString() == "On date/time";

                        ultraComboEditorEstimatedTimeToComplete.Visible = false;

                        break;
                        }
                    // The start date picker shows and the start time picker is hidden. The due
                    // time picker is not touched here; the due handler's "On date" case hides it
                    // if the due value changes.
                    case "On date":
                        {
                        controlCalendarComboStartDate.Visible = true;
                        controlTimePickerDropDownStartTime.Visible = false;
                        ultraTextEditorPrecedingTask.Visible = false;

                        ultraLabelEstimatedTimeToComplete.Visible = false;
                        ultraComboEditorEstimatedTimeToComplete.Visible = false;

                        ultraLabelDue.Visible = true;
                        ultraComboEditorDue.Visible = true;
                        // A dated start forces the same dated due. If this changes the due value,
                        // the due handler runs and writes "On date" back into start, which is the
                        // value already set, so the two settle.
                        ultraComboEditorDue.Value = "On date";
                        controlCalendarComboDueDate.Visible = true;


                        ultraComboEditorEstimatedTimeToComplete.Visible = false;
                        break;
                        }
                    case "On date/time":
                        {
                        controlCalendarComboStartDate.Visible = true;
                        controlTimePickerDropDownStartTime.Visible = true;
                        ultraTextEditorPrecedingTask.Visible = false;

                        ultraLabelEstimatedTimeToComplete.Visible = false;
                        ultraComboEditorEstimatedTimeToComplete.Visible = false;

                        ultraLabelDue.Visible = true;
                        ultraComboEditorDue.Visible = true;
                        // Same pairing as the "On date" case, with both time pickers shown as
                        // well. The due handler answers by writing "On date/time" back into start.
                        ultraComboEditorDue.Value = "On date/time";
                        controlCalendarComboDueDate.Visible = true;
                        controlTimePickerDropDownDueTime.Visible = true;


                        ultraComboEditorEstimatedTimeToComplete.Visible = false;
                        break;
                        }

                    // Start and due both come from subtasks. Due is forced to "When last subtask
                    // is due", and that due case writes "When first subtask starts" back into
                    // start, the same value.
                    case "When first subtask starts":
                        {
                        controlCalendarComboStartDate.Visible = false;
                        controlTimePickerDropDownStartTime.Visible = false;
                        ultraTextEditorPrecedingTask.Visible = false;
                        ultraLabelEstimatedTimeToComplete.Visible = false;

                        ultraLabelDue.Visible = true;
                        ultraComboEditorDue.Visible = true;
                        ultraComboEditorDue.Value = "When last subtask is due";

                        ultraComboEditorEstimatedTimeToComplete.Visible = false;
                        break;
                        }

                    // The start waits on another task, so the due fields are hidden entirely and
                    // the estimated time to complete is shown in their place.
                    case "When another task is completed":
                        {
                        controlCalendarComboStartDate.Visible = false;
                        controlTimePickerDropDownStartTime.Visible = false;
                        ultraTextEditorPrecedingTask.Visible = true;

                        ultraLabelEstimatedTimeToComplete.Visible = true;
                        ultraComboEditorEstimatedTimeToComplete.Visible = true;

                        ultraLabelDue.Visible = false;
                        ultraComboEditorDue.Visible = false;
                        controlCalendarComboDueDate.Visible = false;
                        controlTimePickerDropDownDueTime.Visible = false;

                        // With no preceding task chosen yet, BrowseForPrecedingTask is called at
                        // once so the user can pick one.
                        if (ultraTextEditorPrecedingTask.Text.Length == 0)
                            {
                            BrowseForPrecedingTask();
                            }
                        // If the box is still empty after browsing, start falls back to "No start
                        // date". That assignment re-enters this handler and runs the first case,
                        // which hides the preceding-task and estimate controls again.
                        if (ultraTextEditorPrecedingTask.Text.Length == 0)
                            {
                            ultraComboEditorStart.Value = "No start date";
                            }

                        break;
                        }

                    }

                // During load m_initialized is false, so setting the combo does not mark the task
                // changed. After load, the dirty flag is set and UpdateFormTitle is called.
                if (m_initialized)
                    {
                    m_dirtyFlag = true;
                    UpdateFormTitle();
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// Runs when the due mode changes, including when the start handler writes it. It decides
        /// the due picker visibility, the Float check box, the Reminder tab's state and whether the
        /// START_DUE tab title is bold.
        /// </summary>
        private void ultraComboEditorDue_ValueChanged(object sender, EventArgs e)
            {
            try
                {
                // The Reminder tab is re-enabled first and its tooltip cleared. Only the "No due
                // date" case disables it again, so every other due mode leaves reminders
                // available.
                ultraTabControl.Tabs["REMINDER"].Enabled = true;
                ultraTabControl.Tabs["REMINDER"].ToolTipText = "";

                // A value that matches no case leaves the title not bold.
                DefaultableBoolean fBoldTitle = DefaultableBoolean.False;
               
                switch (ultraComboEditorDue.Value.ToString())
                    {
                    case "No due date":
                        {
                        controlCalendarComboDueDate.Visible = false;
                        controlTimePickerDropDownDueTime.Visible = false;

                        // Without a due date there is no start date either. The start handler's
                        // first case then shows the due combo and keeps the due pickers hidden,
                        // because due is "No due date".
                        ultraComboEditorStart.Value = "No start date";

                        ultraCheckEditorFloat.Visible = false;

                        fBoldTitle = DefaultableBoolean.False;


                        // A reminder needs a due date, so the tab is disabled and the localized
                        // tooltip gives the reason.
                        ultraTabControl.Tabs["REMINDER"].Enabled = false;
                       ultraTabControl.Tabs["REMINDER"].ToolTipText = SR.GetString("THE_TASK_NEEDS_A_DUE_DATE_BEFORE_A_REMINDER_CAN_BE_DEFINED");


                        break;
                        }
                    case "On date":
                        {
                        controlCalendarComboDueDate.Visible = true;
                        controlTimePickerDropDownDueTime.Visible = false;

                        ultraCheckEditorFloat.Visible = true;

                        // A start of "No start date" is kept as it is. Otherwise start is aligned
                        // to the due mode. For example, start "On date/time" with due switched to
                        // "On date" makes start "On date"; that handler hides the start time and
                        // sets due to "On date", which is unchanged.
                        if (ultraComboEditorStart.Value.ToString() != "No start date")
                            {
                            ultraComboEditorStart.Value = "On date";
                            }

                        fBoldTitle = DefaultableBoolean.True;

                        break;

                        }
                    case "On date/time":
                        {
                        controlCalendarComboDueDate.Visible = true;
                        controlTimePickerDropDownDueTime.Visible = true;

                        ultraCheckEditorFloat.Visible = true;
                        // Same rule for the time-based mode: a dated start becomes "On date/time",
                        // and "No start date" stays.
                        if (ultraComboEditorStart.Value.ToString() != "No start date")
                            {
                            ultraComboEditorStart.Value = "On date/time";
                            }

                        fBoldTitle = DefaultableBoolean.True;
                        break;
                        }

                    // Subtask-driven due hides the due pickers and the Float box, and pairs start
                    // with "When first subtask starts".
                    case "When last subtask is due":
                        {
                        controlCalendarComboDueDate.Visible = false;
                        controlTimePickerDropDownDueTime.Visible = false;
                        ultraCheckEditorFloat.Visible = false;
                        ultraComboEditorStart.Value = "When first subtask starts";
                        fBoldTitle = DefaultableBoolean.True;
                        break;
                        }

                    }

                // The title is bold for every due mode except "No due date". It is assigned only
                // when it differs from the current value.
                if (ultraTabControl.Tabs["START_DUE"].Appearance.FontData.Bold != fBoldTitle)
                    {
                    ultraTabControl.Tabs["START_DUE"].Appearance.FontData.Bold = fBoldTitle;
                    }

                if (m_initialized)
                    {
                    m_dirtyFlag = true;
                    UpdateFormTitle();
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// A picked start date is checked by ValidateStartDateTime. This handler has no
        /// m_initialized guard and does not set the dirty flag itself.
        /// </summary>
        private void controlCalendarComboStartDate_ValueChanged(object sender, EventArgs e)
            {
            try
                {
                ValidateStartDateTime();
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// Same as the start date handler, but the due date is checked by ValidateDueDateTime.
        /// </summary>
        private void controlCalendarComboDueDate_ValueChanged(object sender, EventArgs e)
            {
            try
                {
                ValidateDueDateTime();
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void ultraTextEditorPrecedingTask_ValueChanged(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    m_dirtyFlag = true;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// Clicking an empty preceding-task box opens the browse at once. Once a task is set, a
        /// click shows the "ContextMenuPrecedingTask" popup instead.
        /// </summary>
        private void ultraTextEditorPrecedingTask_MouseDown(object sender, MouseEventArgs e)
            {
            try
                {
                if (ultraTextEditorPrecedingTask.Text.Length == 0)
                    {
                    BrowseForPrecedingTask();
                    }
                else
                    {
                    ultraToolbarsManager.ShowPopup("ContextMenuPrecedingTask");
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void ultraTextEditorPrecedingTask_BeforeEnterEditMode(object sender, CancelEventArgs e)
            {
            try
                {
                // Edit mode is always cancelled, so nothing can be typed into the box. Clicks are
                // handled by the MouseDown handler above.
                e.Cancel = true;
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// Subtasks point at their parent by its id, so a new task is saved (and so given its id
        /// and put in the calendar) before a subtask is added to it.
        /// </summary>
        private void controlChildTasks_AddChildCommanded(object sender, EventArgs e)
            {
            try
                {
                // Only a task that is not yet saved is saved here. An existing task already has
                // its id.
                if (!m_isExistingTask)
                    {
                    Save();
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }
    
        /// <summary>
        /// The subtasks changed (the list is already refreshed): the Related tab is bold while
        /// the task has a parent or subtasks.
        /// </summary>
        private void controlChildTasks_ChildTasksChanged(object sender, EventArgs e)
            {
            try
                {
                // This bold rule is repeated in ultraTextEditorParent_ValueChanged, so a change to
                // one must be made in the other too.
                if (ultraTextEditorParent.Text.Length > 0 || controlChildTasks.HasChildTasks)
                    {
                    ultraTabControl.Tabs["RELATED"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                else
                    {
                    ultraTabControl.Tabs["RELATED"].Appearance.FontData.Bold = DefaultableBoolean.False;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

   
        /// <summary>
        /// The whole body runs only after load. While the form is loading, the Related tab bold
        /// state and the parent buttons are not updated here.
        /// </summary>
        private void ultraTextEditorParent_ValueChanged(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    m_dirtyFlag = true;


                    if (ultraTextEditorParent.Text.Length > 0 || controlChildTasks.HasChildTasks)
                        {
                        ultraTabControl.Tabs["RELATED"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    else
                        {
                        ultraTabControl.Tabs["RELATED"].Appearance.FontData.Bold = DefaultableBoolean.False;
                        }

                    // The Open and Remove buttons appear only while a parent is set. Clearing the
                    // text through Remove hides them again through this handler.
                    ultraTextEditorParent.ButtonsRight["Open"].Visible = ultraTextEditorParent.Text.Length > 0;
                    ultraTextEditorParent.ButtonsRight["Remove"].Visible = ultraTextEditorParent.Text.Length > 0;
                    }
                }
            catch (Exception ex)
                {
                // Unlike the other handlers in this form, the error is passed to
                // ErrorHandler.StackError and rethrown to the caller, not displayed.
                ErrorHandler.StackError(ex);
                throw ex;
                }
            }

        /// <summary>
        /// This handler has no try/catch; it only sets the dirty flag after load.
        /// </summary>
        private void ultraComboEditorEstimatedTimeToComplete_ValueChanged(object sender, EventArgs e)
            {
            if (m_initialized)
                {
                m_dirtyFlag = true;
                }
            }

        /// <summary>
        /// Parses the lowercased text with Utilities.StringToTimespan, relative to today. Only the
        /// success result is used; ts is discarded. Setting Cancel on failure keeps focus in the
        /// combo until the text parses.
        /// </summary>
        private void ultraComboEditorEstimatedTimeToComplete_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
            try
                {
                DateTime dt = DateTime.Today;
                TimeSpan ts = new TimeSpan();

                Boolean fValid = Utilities.StringToTimespan(dt, ultraComboEditorEstimatedTimeToComplete.Text.ToLower(), ref ts, true);

                e.Cancel = !fValid;
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void ultraTextEditorParent_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
            {
            try
                {
                // The buttons are told apart by key. Open goes to OpenParentTask, and Remove
                // clears the parent.
                if (e.Button.Key == "Open")
                    {
                    OpenParentTask();
                    }
                else if (e.Button.Key == "Remove")
                    {
                    // Clearing the text raises ultraTextEditorParent_ValueChanged, which hides
                    // these buttons and recomputes the Related tab bold state. The Tag is reset
                    // along with the text.
                    ultraTextEditorParent.Text = "";
                    ultraTextEditorParent.Tag = null;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// The start time is checked both here, after the drop-down closes, and after edit mode
        /// ends. This covers a time picked from the list as well as a time typed in. Both handlers
        /// validate first and then mark the task dirty, and only after load.
        /// </summary>
        private void controlTimePickerDropDownStartTime_AfterCloseUp(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    ValidateStartDateTime();
                    m_dirtyFlag = true;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void controlTimePickerDropDownStartTime_AfterExitEditMode(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    ValidateStartDateTime();
                    m_dirtyFlag = true;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// Same pair as the start time handlers, for the due time, checked through
        /// ValidateDueDateTime.
        /// </summary>
        private void controlTimePickerDropDownDueTime_AfterCloseUp(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    ValidateDueDateTime();
                    m_dirtyFlag = true;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void controlTimePickerDropDownDueTime_AfterExitEditMode(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    ValidateDueDateTime();
                    m_dirtyFlag = true;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void CustomFields_CustomFieldModified(object sender, CustomFieldEventArgs e)
            {
            }

        /// <summary>
        /// Sizes the top panel to hold everything down to the status combo, plus the custom data
        /// control with a gap above and below it.
        /// </summary>
        private void controlCustomData_Resize(object sender, EventArgs e)
            {
            try
                {
                // The gap is 6 pixels at 96 DPI and scales up only on higher DPI. For example, at
                // 144 DPI it is 6 × 1.5 = 9. At 120 DPI it is 7.5, which Convert.ToInt32 rounds to
                // 8.
                Int32 nSpace = 6;

                using (Graphics graphics = CreateGraphics())
                    {
                    if (graphics.DpiX > 96)
                        {
                        nSpace = Convert.ToInt32((Single)nSpace * (graphics.DpiX / 96f));
                        }
                    }

                // For example, with the status combo's bottom at 100, the custom data height at
                // 200 and a gap of 9, the height is 100 + 9 + 200 + 9 = 318.
                ultraPanelTop.Height = ultraComboEditorStatus.Bottom + nSpace + controlCustomData.Height + nSpace;
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        private void controlCustomData_DataChanged(object sender, EventArgs e)
            {
            try
                {
                if (m_initialized)
                    {
                    m_dirtyFlag = true;
                    }
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }

        /// <summary>
        /// A one-shot timer: it focuses the title editor and selects all its text, then stops
        /// itself, so it fires only once per start.
        /// </summary>
        private void timerSelectTitle_Tick(object sender, EventArgs e)
            {
            try
                {
                ActiveControl = ultraTextEditorTitle;

                ultraTextEditorTitle.Focus();
                ultraTextEditorTitle.SelectAll();

                timerSelectTitle.Enabled = false;
                timerSelectTitle.Stop();
                }
            catch (Exception ex)
                {
                ErrorHandler.DisplayError(ex);
                }
            }


        #region Clean-up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // Each handler attached to the form's controls and services is removed. An exception
            // here skips the remaining removals in this block, but the empty catch lets disposal
            // go on to the sound player and the components.
            try
                {
                // Removing this handler means m_calendarInfo no longer holds a reference to this
                // form through its event list.
                m_calendarInfo.CalendarInfoChanged -= new CalendarInfoChangedEventHandler(CalendarInfo_CalendarInfoChanged);

                controlTextEditorDescription.ValueChanged -= new EventHandler(controlTextEditorDescription_ValueChanged);

                controlEventActions.RunProgramPreviewCommanded -= new EventHandler(controlEventActions_RunProgramPreviewCommanded);
                controlEventActions.TextMessageSettingsCommanded -= new EventHandler(controlEventActions_TextMessageSettingsCommanded);
                controlEventActions.ActionEnableChanged -= new EventHandler(controlEventActions_ActionEnableChanged);
                controlEventActions.DesktopAlertPreviewCommanded -= new EventHandler(controlEventActions_DesktopAlertPreviewCommanded);
                controlEventActions.SendEmailCommanded -= new EventHandler(controlEventActions_SendEmailCommanded);
                controlEventActions.EmailSettingsCommanded -= new EventHandler(controlEventActions_EmailSettingsCommanded);
                controlEventActions.PopupReminderPreviewCommanded -= new EventHandler(controlEventActions_PopupReminderPreviewCommanded);
                controlEventActions.SendTextMessageCommanded -= new EventHandler(controlEventActions_SendTextMessageCommanded);
                controlEventActions.Changed -= new EventHandler(controlEventActions_Changed);
                controlEventActions.SendEmailCancelled -= new EventHandler(controlEventActions_SendEmailCancelled);
                controlEventActions.SendTextMessageCancelled -= new EventHandler(controlEventActions_SendTextMessageCancelled);

                controlEventActions.VoiceReminderPreviewCommanded -= new EventHandler(controlEventActions_VoiceReminderPreviewCommanded);

                controlEventActions.SendVoiceMessageCommanded -= new EventHandler(controlEventActions_SendVoiceMessageCommanded);
                controlEventActions.SendTextMessageCancelled -= new EventHandler(controlEventActions_SendTextMessageCancelled);

                controlFileList.Changed -= new EventHandler(controlFileList_Changed);


                controlItemLinks.LinksChanged -= new EventHandler(controlItemLinks_LinksChanged);
                controlItemLinks.PrepareToLink -= new EventHandler(controlItemLinks_PrepareToLink);

                ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(ultraToolbarsManager_ToolClick);

                controlCalendarComboStartDate.ValueChanged -= new EventHandler(controlCalendarComboStartDate_ValueChanged);

                ultraComboEditorCategories.ValueChanged -= new EventHandler(ultraComboEditorCategories_ValueChanged);
                ultraComboEditorCategories.EditorButtonClick -= new EditorButtonEventHandler(ultraComboEditorCategories_EditorButtonClick);

                ultraNumericEditorRepeat.ValueChanged -= new EventHandler(ultraNumericEditorRepeat_ValueChanged);
                ultraCheckEditorRepeats.CheckedChanged -= new EventHandler(ultraCheckEditorRepeats_CheckedChanged);
                ultraTextEditorTitle.ValueChanged -= new EventHandler(ultraTextEditorTitle_ValueChanged);
                ultraTextEditorTitle.KeyDown -= new KeyEventHandler(ultraTextEditorTitle_KeyDown);
                ultraComboEditorRepeat.ValueChanged -= new EventHandler(ultraComboEditorRepeat_ValueChanged);
                ultraComboEditorNextDueDate.ValueChanged -= new EventHandler(ultraComboEditorNextDueDate_ValueChanged);
                ultraCheckEditorFloat.CheckedChanged -= new EventHandler(ultraCheckEditorFloat_CheckedChanged);
                controlPriorityCombo.Changed -= new EventHandler(controlPriorityCombo_Changed);


                ultraDesktopAlert.DesktopAlertClosed -= new DesktopAlertClosedHandler(ultraDesktopAlert_DesktopAlertClosed);
                this.Load -= new EventHandler(FormTask_Load);
                this.FormClosed -= new FormClosedEventHandler(FormTask_FormClosed);
                this.FormClosing -= new FormClosingEventHandler(FormTask_FormClosing);
                this.Resize -= new EventHandler(FormTask_Resize);
                this.KeyDown -= new KeyEventHandler(FormTask_KeyDown);

                ultraComboEditorCalendar.Validating -= new CancelEventHandler(ultraComboEditorCalendar_Validating);

                ultraComboEditorCalendar.ValueChanged -= new EventHandler(ultraComboEditorCalendar_ValueChanged);

                controlTimePickerDropDownDueTime.AfterExitEditMode -= new EventHandler(controlTimePickerDropDownDueTime_AfterExitEditMode);
                controlTimePickerDropDownDueTime.AfterCloseUp -= new EventHandler(controlTimePickerDropDownDueTime_AfterCloseUp);
                controlTimePickerDropDownStartTime.AfterExitEditMode -= new EventHandler(controlTimePickerDropDownStartTime_AfterExitEditMode);
                controlTimePickerDropDownStartTime.AfterCloseUp -= new EventHandler(controlTimePickerDropDownStartTime_AfterCloseUp);


                ultraTextEditorParent.BeforeEnterEditMode -= new CancelEventHandler(ultraTextEditorParent_BeforeEnterEditMode);
                ultraTextEditorParent.MouseDown -= new MouseEventHandler(ultraTextEditorParent_MouseDown);
                ultraComboEditorStatus.ValueChanged -= new EventHandler(ultraComboEditorStatus_ValueChanged);
                ultraNumericEditorPercentComplete.ValueChanged -= new EventHandler(ultraNumericEditorPercentComplete_ValueChanged);

                ultraComboEditorStart.ValueChanged -= new EventHandler(ultraComboEditorStart_ValueChanged);
                controlCalendarComboDueDate.ValueChanged -= new EventHandler(controlCalendarComboDueDate_ValueChanged);
                ultraComboEditorDue.ValueChanged -= new EventHandler(ultraComboEditorDue_ValueChanged);
                ultraTextEditorPrecedingTask.ValueChanged -= new EventHandler(ultraTextEditorPrecedingTask_ValueChanged);
                ultraTextEditorPrecedingTask.MouseDown -= new MouseEventHandler(ultraTextEditorPrecedingTask_MouseDown);

                controlChildTasks.AddChildCommanded -= new EventHandler(controlChildTasks_AddChildCommanded);
                controlChildTasks.ChildTasksChanged -= new EventHandler(controlChildTasks_ChildTasksChanged);

                ultraTextEditorParent.EditorButtonClick -= new EditorButtonEventHandler(ultraTextEditorParent_EditorButtonClick);

                controlCustomData.DataChanged -= new EventHandler(controlCustomData_DataChanged);
                controlCustomData.Resize -= new EventHandler(controlCustomData_Resize);

                timerSelectTitle.Tick -= new EventHandler(timerSelectTitle_Tick);
                }
            catch { }

            // The sound player is stopped and disposed in its own try. A failure here is ignored,
            // so components.Dispose and base.Dispose still run.
            try
                {
                m_soundPlayer.Stop();
                m_soundPlayer.Dispose();
                }
            catch { }

            // The designer's components are disposed only on an explicit Dispose, when disposing
            // is true, not on finalization.
            if (disposing && (components != null))
                {
                components.Dispose();
                }

            // The base form is disposed last, after every handler has been detached and the sound
            // player released.
            base.Dispose(disposing);
            }
        #endregion
        }
    }
