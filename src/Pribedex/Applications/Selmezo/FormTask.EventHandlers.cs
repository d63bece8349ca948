/*
 * Handles the task editor's UI events. Most change handlers set m_dirtyFlag only once
 * m_initialized is true, so values loaded into the controls do not count as edits, and
 * FormTask_FormClosing asks to save whenever that flag is set. Email and text reminders save
 * pending edits first and then send m_task. The voice message and the email toolbar command work
 * on a throwaway Appointment filled from the controls by UpdateTask. Status and percent complete
 * keep each other consistent, a calendar change can reapply that calendar's default task settings,
 * and the parent task field follows changes reported by the calendar info.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Documents.Excel;
using Pribedex.Applications.Selmezo.Data;
using ProtoBuf;
using System.Resources;
using WinFormHtmlEditor;
using Google.Apis.Calendar.v3.Data;
using System.Web;
using System.Drawing.Printing;
using MailKit;
using System.Media;
using ICSharpCode.SharpZipLib.Zip;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormTask : LocalizableForm
    {
        private async void controlEventActions_SendEmailCommanded(object sender, EventArgs e)
        {
            // When the main form's control manager returns true for this task, the handler stops
            // and nothing is sent.
            if (Utilities.MainForm.ControlManager.OpenWithForm(m_task))
            {
                return;
            }

            // Pending edits go through SaveOrCancel(false) first; if it returns false, the send is
            // abandoned.
            if (m_dirtyFlag)
            {
                if (!SaveOrCancel(false))
                {
                    return;
                }
            }

            // The sender is cast to the email reminder control, so this handler is only valid on
            // that control's event; the send uses m_task itself.
            await ((ControlEventActionEmailReminder)sender).SendEmail(m_task);
        }

        private void controlEventActions_SendEmailCancelled(object sender, EventArgs e)
        {
            // Cancelling is delegated to the control that raised the event, and any failure is
            // shown to the user instead of being thrown.
            try
            {
                ((ControlEventActionEmailReminder)sender).CancelEmail();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlEventActions_TextMessageSettingsCommanded(object sender, EventArgs e)
        {
            try
            {
                // Opens the options dialog modally on the page named "Text Messaging" for this
                // editor's calendar info, and disposes it once it closes.
                FormOptions options = new FormOptions(m_calendarInfo, "Text Messaging");
                options.ShowDialog(this);
                options.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        private void controlEventActions_VoiceMessageSettingsCommanded(object sender, EventArgs e)
        {
            try
            {
                // The voice message settings command opens the same "Text Messaging" options page.
                FormOptions options = new FormOptions(m_calendarInfo, "Text Messaging");
                options.ShowDialog(this);
                options.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private async void controlEventActions_SendTextMessageCommanded(object sender, EventArgs e)
        {
            // This uses the same gate as the email command: if OpenWithForm reports true for the
            // task, nothing is sent.
            if (Utilities.MainForm.ControlManager.OpenWithForm(m_task))
            {
                return;
            }

            // Unsaved edits must be saved first; a false result from SaveOrCancel(false) stops the
            // send.
            if (m_dirtyFlag)
            {
                if (!SaveOrCancel(false))
                {
                    return;
                }
            }

            // The sender must be the text message action control, which sends m_task as it now
            // stands.
            await ((ControlEventActionTextMessage)sender).SendTextMessage(m_task);
        }

        private void controlEventActions_SendTextMessageCancelled(object sender, EventArgs e)
        {
            try
            {
                ((ControlEventActionTextMessage)sender).CancelTextMessage();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlEventActions_SendVoiceMessageCommanded(object sender, EventArgs e)
        {
            try
            {
                // The voice message is built from a throwaway appointment instead of m_task. It
                // takes the task's owner, UpdateTask(tempTask, true) copies the editor's current
                // values into it, and it is disposed once SendVoiceMessage returns. Unsaved edits
                // are therefore sent without being saved.
                Appointment tempTask = new Appointment(DateTime.Today, DateTime.Today);
                tempTask.Owner       = m_task.Owner;
                UpdateTask(tempTask, true);
                ((ControlEventActionVoiceMessage)sender).SendVoiceMessage(tempTask);
                tempTask.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Deletes the task through the main window, as the event editor does (the user confirms
        /// first); a locked task or a task locked in this editor is kept. The editor closes once
        /// the task is deleted.
        /// </summary>
        private async void Delete()
        {
            try
            {
                if (!m_locked && !m_task.Locked)
                {
                    int deletedCount = await m_mainForm.DeleteEvents(new Appointment[] { m_task }, true, true);
                    // DeleteEvents returns how many events it removed; zero keeps the editor open.
                    // The dirty flag is cleared before Close so FormTask_FormClosing does not ask
                    // to save a task that no longer exists.
                    if (deletedCount > 0)
                    {
                        m_dirtyFlag = false;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorTitle_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the title box saves and closes the editor in one step.
                if (e.KeyCode == Keys.Return)
                {
                    Save();
                    Close();
                }
                else if (e.Control)
                {
                    // Any other key pressed with Ctrl is marked handled, so the title box does not
                    // act on it.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorCategories_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The category combo allows several checks, and the dropdown closes after each
                // one. When exactly two items are checked and one of them is the blank entry or
                // the default category, that one is unchecked. For example, checking "Work" while
                // the default category is checked leaves only "Work".
                if (ultraComboEditorCategories.CheckedItems.Count > 0)
                {
                    ultraComboEditorCategories.CloseUp();
                    if (ultraComboEditorCategories.CheckedItems.Count == 2)
                    {
                        foreach (ValueListItem item in ultraComboEditorCategories.CheckedItems)
                        {
                            if ((item.DataValue.ToString() == "") || (item.DataValue == m_mainForm.Categories.DefaultCategory))
                            {
                                item.CheckState = CheckState.Unchecked;
                                // The loop stops after unchecking the first matching item, so at
                                // most one item is changed per event.
                                break;
                            }
                        }
                    }
                }
    			// Edits count as unsaved only after initialization, so filling the combo during
    			// load does not mark the task dirty.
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

        private void FormTask_Load(object sender, EventArgs e)
        {
            try
            {
                // The desktop alert uses a custom draw filter for its rendering.
                ultraDesktopAlert.DrawFilter = new DesktopAlertDrawFilter();
                // A positive saved width means a size and position were stored earlier. If
                // Utilities.IsRectVisible reports that saved rectangle as not visible, the form is
                // moved to the top-left of the primary screen's working area.
                if (ProgramSettings.FormTaskWidth > 0)
                {
                    try
                    {
                        Point location = new Point(ProgramSettings.FormTaskLeft, ProgramSettings.FormTaskTop);
                        Size size      = new Size(ProgramSettings.FormTaskWidth, ProgramSettings.FormTaskHeight);
                        if (!Utilities.IsRectVisible(new Rectangle(location.X, location.Y, size.Width, size.Height)))
                        {
                            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.X, Screen.PrimaryScreen.WorkingArea.Y);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.DisplayError(ex);
                    }
                }
                else
                {
                    // With no saved size, the form is centred on the screen holding the main
                    // window. For example, a working area of 0–1920 by 0–1040 gives a centre of
                    // (960, 520), so an 800×600 form is placed at (560, 220).
                    Screen screen = Screen.FromHandle(Utilities.MainForm.Handle);
                    Point centerPoint = new Point(screen.WorkingArea.Left + (screen.WorkingArea.Right - screen.WorkingArea.Left) / 2, screen.WorkingArea.Top + (screen.WorkingArea.Bottom - screen.WorkingArea.Top) / 2);
                    this.Location = new Point(centerPoint.X - this.Width / 2, centerPoint.Y - this.Height / 2);
                }
            }
            catch
            {

            }
        }

        private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The toolbar commands, as in the event editor; errors are shown, not thrown out of
            // this async void handler.
            try
            {
                // Tool keys that match no case are ignored.
                switch (e.Tool.Key)
                {
                    case "Save and Close":
                        Save();
                        Close();
                        break;
                    case "Save":
                        Save();
                        break;
                    case "Delete":
                        // Delete is async void and is not awaited here; its own catch displays its
                        // errors, and it closes the form only after a successful delete.
                        Delete();
                        break;
                    case "Print":
                        // OnPrintOut is awaited, so its exceptions reach the catch below.
                        await OnPrintOut(sender, e);
                        break;
                    case "Email":
                        Email();
                        break;
                    case TOOL_LOCK:
                        ToggleLock();
                        break;
                    case "Load From Defaults":
                        LoadDefaults();
                        break;
                    case "Save As Defaults":
                        SaveDefaults();
                        break;
                    case "Help":
                        Help();
                        break;
                    case "Close":
                        Close();
                        break;
                    // The parent and preceding task menus (FormTask.Designer.cs).
                    case "Open Parent Task":
                        OpenParentTask();
                        break;
                    case "Change Parent Task":
                        BrowseForParentTask();
                        break;
                    case "Remove Parent Task":
                        // Clearing both Text and Tag removes the parent link. Tag holds the
                        // parent's id, which CalendarInfo_CalendarInfoChanged reads.
                        ultraTextEditorParent.Text = "";
                        ultraTextEditorParent.Tag = null;
                        break;
                    case "Open Preceding Task":
                        OpenPrecedingTask();
                        break;
                    case "Change Preceding Task":
                        BrowseForPrecedingTask();
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        
        private void controlEventActions_RunProgramPreviewCommanded(object sender, EventArgs e)
        {
            try
            {
                DateTime startFilterDateTime = new DateTime();
                // The preview builds a throwaway appointment at the start date and time and writes
                // the action control's settings into it. It then launches that appointment's
                // command with its parameters. If GetStartDateTime returns false, nothing runs.
                if (GetStartDateTime(ref startFilterDateTime))
                {
                    var appointment = new Appointment(startFilterDateTime, startFilterDateTime);
                    var taskData = new TaskData();
                    controlEventActions.WriteActionData(appointment, taskData);
                    Process.Start(appointment.Action.Command, appointment.Action.Parameters);
                    appointment.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Process.Start, is reported as a preview error
                // that includes the exception text.
                FormMessageBox.Show(this, SR.GetString("UNABLE_TO_PREVIEW_PROGRAM_MESSAGE") + "\n\n" + ex.Message, SR.GetString("UNABLE_TO_PREVIEW_PROGRAM_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ToggleLock()
        {
            // m_locked is the editor's own lock. Turning it off also clears the lock stored on the
            // task, while turning it on leaves m_task.Locked as it is. The lock button and the
            // warning are then refreshed to match.
            m_locked = !m_locked;
            if ((!m_locked) && (m_task.Locked))
            {
                m_task.Locked = false;
            }   

            UpdateLockButton();
            UpdateWarning();
        }

        private void Email()
        {
            try
            {
                // This follows the same throwaway pattern as the voice message. The editor's
                // current values go into a new appointment, which supplies the subject, the body
                // built with the "task" label, and the attached files. Utilities.SendEmail
                // receives empty strings for its first three arguments. Failures show an email
                // error message.
                Appointment appointment = new Appointment(DateTime.Today, DateTime.Today);
                appointment.Owner = m_task.Owner;
                UpdateTask(appointment, true);
                Utilities.SendEmail("", "", "", appointment.Subject, Utilities.GetTaskEmailBody(appointment, "task", true), Utilities.GetAttachedFiles(appointment));
                appointment.Dispose();
            }
            catch (Exception ex)
            {
                FormMessageBox.Show(this, SR.GetString("ERROR") + ":\n" + ex.Message, SR.GetString("UNABLE_TO_SEND_EMAIL"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void FormTask_Resize(object sender, EventArgs e)
        {
            try
            {
                // The title, category and priority controls stretch to 10 pixels short of the top
                // panel's right edge.
                ultraTextEditorTitle.Size = new Size(ultraPanelTop.Right - ultraTextEditorTitle.Left - 10, ultraTextEditorTitle.Height);
                ultraComboEditorCategories.Size = new Size(ultraPanelTop.Right - ultraComboEditorCategories.Left - 10, ultraComboEditorCategories.Height);
                controlPriorityCombo.Size = new Size(ultraPanelTop.Right - controlPriorityCombo.Left - 10, controlPriorityCombo.Height);
                // The custom data control's right edge is aligned to the categories combo, so it
                // must be sized after the combo is resized above.
                controlCustomData.Width = ultraComboEditorCategories.Right - controlCustomData.Left;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorTitle_ValueChanged(object sender, EventArgs e)
        {
			if (m_initialized)
			{
				m_dirtyFlag = true;
                // A title edit also refreshes the window caption through UpdateFormTitle.
                UpdateFormTitle();
            }
		}

        private void controlPriorityCombo_Changed(object sender, EventArgs e)
        {
			if (m_initialized)
			{
				m_dirtyFlag = true;
			}
		}

        private void ultraCheckEditorFloat_CheckedChanged(object sender, EventArgs e)
		{
    		if (m_initialized)
	    	{
				// Toggling float marks the task dirty before the next-due-date choices are
				// rebuilt.
				m_dirtyFlag = true;
			}

            // A floating task keeps only the first next-due-date choice, previous completion date.
            // Removing index 1 drops "Previous due date" and selects what remains.
            if (ultraCheckEditorFloat.Checked)
            {
                if (ultraComboEditorNextDueDate.Items.Count > 1)
                {
                    ultraComboEditorNextDueDate.Items.RemoveAt(1);
                    ultraComboEditorNextDueDate.SelectedIndex = 0;
                }
            }
            else
            {
                // The list is rebuilt only when it does not already hold both entries. An
                // untrimmed list therefore keeps the user's selection, and a rebuilt one restores
                // both choices in fixed order with the first selected.
                if (ultraComboEditorNextDueDate.Items.Count != 2)
                {   
                    ultraComboEditorNextDueDate.Items.Clear();
                    ultraComboEditorNextDueDate.Items.Add("Previous completion date", SR.GetString("PREVIOUS_COMPLETION_DATE"));
                    ultraComboEditorNextDueDate.Items.Add("Previous due date", SR.GetString("PREVIOUS_DUE_DATE"));
                    ultraComboEditorNextDueDate.SelectedIndex = 0;
                }
            }

		}

        private void ultraComboEditorStartTime_ValueChanged(object sender, EventArgs e)
		{
            try
            {
                DateTime dateTime = DateTime.Today;
                // A new start time is passed to the action control only when GetStartDateTime
                // succeeds, but the task is marked dirty either way.
                if (GetStartDateTime(ref dateTime))
                {
                    controlEventActions.StartTime = dateTime;
                }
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

        private void ultraComboEditorDuration_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime dateTime = DateTime.Today;
                // The duration decides the due date and time, which becomes the action control's
                // end time when GetDueDateTime succeeds.
                if (GetDueDateTime(ref dateTime))
                {
                    controlEventActions.EndTime = dateTime;
                }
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

        private void ultraNumericEditorRepeat_ValueChanged(object sender, EventArgs e)
		{
			if (m_initialized)
			{
				m_dirtyFlag = true;
			}
		}

        private void ultraComboEditorRepeat_ValueChanged(object sender, EventArgs e)
        {
			if (m_initialized)
			{
				m_dirtyFlag = true;
			}
		}

        private void ultraComboEditorNextDueDate_ValueChanged(object sender, EventArgs e)
        {
			if (m_initialized)
			{
				m_dirtyFlag = true;
			}
		}

        private void controlEventActions_Changed(object sender, EventArgs e)
        {
			if (m_initialized)
			{
				m_dirtyFlag = true;
			}
		}

        private void FormTask_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
				// Yes saves and lets the form close, No closes and discards the edits, and Cancel
				// keeps the form open.
				if (m_dirtyFlag)
				{
					DialogResult result = FormMessageBox.Show(this, SR.GetString("SAVE_CHANGES_MESSAGE"), SR.GetString("SAVE_CHANGES_TITLE"),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						Save();
					}
					else if (result == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
        }

        private void controlFileList_Changed(object sender, EventArgs e)
        {
            try
            {
                if (m_initialized)
                {
                    // The Files tab caption shows a count in bold while files are attached. For
                    // example, three files give the localized FILES text followed by "(3)". With
                    // no files, the plain caption returns. This happens only after initialization.
                    if (controlFileList.Filenames.Count > 0)
                    {
                        ultraTabControl.Tabs["FILES"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        ultraTabControl.Tabs["FILES"].Text = string.Format("{0}({1})", SR.GetString("FILES"), controlFileList.Filenames.Count);
                    }
                    else
                    {
                        ultraTabControl.Tabs["FILES"].Appearance.FontData.Bold = DefaultableBoolean.False;
                        ultraTabControl.Tabs["FILES"].Text = SR.GetString("FILES");
                    }
                    m_dirtyFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to ErrorHandler.StackError, not DisplayError.
                ErrorHandler.StackError(ex);
            }
        }

        private void controlItemLinks_PrepareToLink(object sender, EventArgs e)
        {
            try
            {
                // The task is saved before a link is created.
                Save();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void controlItemLinks_LinksChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_initialized)
                {
                    ItemLinkData linkData = controlItemLinks.LinkData;
                    // The Links tab caption follows the same bold and count rule as the Files tab,
                    // with the count taken from Utilities.GetLinkCount.
                    if (Utilities.HasItemLinks(linkData))
                    {
                        ultraTabControl.Tabs["LINKS"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        ultraTabControl.Tabs["LINKS"].Text = string.Format("{0}({1})", SR.GetString("LINKS"), Utilities.GetLinkCount(linkData));
                    }
                    else
                    {
                        ultraTabControl.Tabs["LINKS"].Appearance.FontData.Bold = DefaultableBoolean.False;
                        ultraTabControl.Tabs["LINKS"].Text = SR.GetString("LINKS");
                    }
                    m_dirtyFlag = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
            }
        }

        private void ultraDesktopAlert_DesktopAlertClosed(object sender, DesktopAlertClosedEventArgs e)
        {
            try
            {
                // When the alert closes, pending speech from the main form's synthesizer is
                // cancelled, the sound player is stopped, and the alert's window info is disposed.
                m_mainForm.SpeechSynth.SpeakAsyncCancelAll();
                m_soundPlayer.Stop();
                e.WindowInfo.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorCalendar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Owner calendar = GetCurrentCalendar();
                // Only task calendars, those whose Tag is SerializableTaskCalendarData, are
                // handled here; any other selection changes nothing.
                if ((calendar != null) && (calendar.Tag is SerializableTaskCalendarData))
                {
                    // If we are changing calendars after the task has been initialized
                    if (m_initialized)     
                    {
                        // Initialization is switched off while the defaults are applied, so the
                        // control changes below do not each mark the task dirty. The flags are
                        // restored afterwards, and the task is then marked dirty once.
                        m_initialized = false;
                        // With the apply-defaults prompt turned off in the settings, the new
                        // calendar's defaults are applied without asking; otherwise only a Yes in
                        // FormApplyDefaults applies them.
                        bool applyDefaults = !ProgramSettings.ShowApplyDefaultsPrompt;
                        if (!applyDefaults)
                        {
                            FormApplyDefaults applyDefaultsForm = new FormApplyDefaults(DataType.DATA_TASK);
                            if (applyDefaultsForm.ShowDialog() == DialogResult.Yes)
                            {
                                applyDefaults = true;
                            }
                            applyDefaultsForm.Dispose();
                        }

                        if (applyDefaults)
                        {
                            TaskCalendarData taskCalendarData = Utilities.GetTaskCalendarData(calendar);
                            Appointment defaultTask = new Appointment(DateTime.Today, DateTime.Today);
                            // The calendar's default task settings are deep-cloned, so later edits
                            // do not change the calendar's stored defaults. The task keeps its own
                            // UID in place of the one in the defaults.
                            string uid = Utilities.GetTaskData(m_task).UID;
                            SerializableTaskData serializableTaskData = new SerializableTaskData(Serializer.DeepClone<Pribedex.Applications.Selmezo.Data.TaskData>(taskCalendarData.DefaultTaskSettings));
                            serializableTaskData.Data.UID = uid;
                            defaultTask.Tag = serializableTaskData;

                            // A default run program enables the action with its command and
                            // parameters; without one, the action is disabled.
                            if (taskCalendarData.DefaultRunProgram != null)
                            {
                                defaultTask.Action.Enabled = true;
                                defaultTask.Action.Command = taskCalendarData.DefaultRunProgram.Command;
                                defaultTask.Action.Parameters = taskCalendarData.DefaultRunProgram.Parameters;
                            }
                            else
                            {
                                defaultTask.Action.Enabled = false;
                            }

                            // The category checks are replaced only when the defaults list
                            // categories. Each name is trimmed and matched against each item's
                            // DataValue text. A name that matches nothing is added to the main
                            // form's categories and checked.
                            if (taskCalendarData.DefaultTaskSettings.Categories.Count > 0)
                            {
                                foreach (ValueListItem item in ultraComboEditorCategories.Items)
                                {
                                    item.CheckState = CheckState.Unchecked;
                                }
                                foreach (string categoryString in taskCalendarData.DefaultTaskSettings.Categories)
                                {
                                    string tempString = categoryString.Trim();
                                    bool found = false;
                                    foreach (ValueListItem item in ultraComboEditorCategories.Items)
                                    {
                                        if (item.DataValue.ToString() == tempString)
                                        {
                                            item.CheckState = CheckState.Checked;
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (!found)     // need to add the category
                                    {
                                        Category addCategory = Utilities.MainForm.Categories.AddCategory(tempString);
                                        ValueListItem item = ultraComboEditorCategories.Items.Add(addCategory);
                                        item.CheckState = CheckState.Checked;
                                    }
                                }
                            }

                            controlPriorityCombo.SelectedPriority = Utilities.MainForm.Priorities.GetPriority(taskCalendarData.DefaultTaskSettings.Priority);
                            // The action control reads from the prepared default appointment
                            // together with a fresh clone of the default settings, and the
                            // appointment is disposed afterwards.
                            controlEventActions.ReadActionData(defaultTask, Serializer.DeepClone(taskCalendarData.DefaultTaskSettings));
                            defaultTask.Dispose();
                        }
                        m_initialized = true;
                        m_dirtyFlag = true;
                    }
                    // The action control is pointed at the chosen calendar even when no defaults
                    // were applied, including during the initial load.
                    controlEventActions.Calendar = calendar;
                    controlEventActions.UpdateVisibleControls();
                }
            }
            catch (Exception ex)
            {
                // m_initialized is restored on failure so that later edits still mark the task
                // dirty.
                m_initialized = true;
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormTask_Shown(object sender, EventArgs e)
        {
            try
            {
                // Setting TopMost on and then off brings the window to the front without keeping
                // it above other windows.
                TopMost = true;
                TopMost = false;
                // The 12-pixel gap is scaled when the horizontal DPI is above 96. For example, at
                // 144 DPI it becomes 12 × 1.5 = 18 pixels, and the custom data control is placed
                // that far below the status combo.
                int distanceToBottomOfStatus = 12;
                using (Graphics graphics = this.CreateGraphics())
                {
                    if (graphics.DpiX > 96)
                    {
                        distanceToBottomOfStatus = Convert.ToInt32(distanceToBottomOfStatus * (graphics.DpiX / 96));
                    }
                }
                controlCustomData.Top = ultraComboEditorStatus.Bottom + distanceToBottomOfStatus;
                timerSelectTitle.Enabled = true;
                timerSelectTitle.Start();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorCalendar_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // A read-only calendar combo is never validated.
                if (ultraComboEditorCalendar.ReadOnly)
                {
                    return;
                }
                Owner calendar = GetCurrentCalendar();
                // A calendar whose Tag is SerializableCalendarData is not a task calendar, so the
                // focus cannot leave the combo while it is selected.
                if ((calendar != null) && (calendar.Tag is SerializableCalendarData))
                {
                    e.Cancel = true;
                }
                else if (((calendar != null) && Database.Instance.IsSharedCalendar(calendar) && Database.Instance.IsReader(calendar) && !m_task.Locked) ||
                         ((calendar != null) && calendar.Locked))
                {
                    // A shared calendar where the user is only a reader (and the task is not
                    // locked), or a locked calendar, is rejected. A message is shown, the combo
                    // text is reset to the task's current owner, and the focus stays on the combo.
                    FormMessageBox.Show(this, string.Format(SR.GetString("TASK_CANNOT_BE_ASSIGNED_TO_X_BECAUSE_CALENDAR_READ_ONLY"), calendar.Name), SR.GetString("READ_ONLY_CALENDAR_SPECIFIED"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ultraComboEditorCalendar.Text = m_task.Owner.Name;
                    e.Cancel = true;
                }
                else
                {
                    UpdateWarning();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorParent_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The click is hit-tested to see whether it landed on one of the editor's buttons,
                // identified by the button's Key.
                UIElement found = ultraTextEditorParent.UIElement.ElementFromPoint(e.Location);
                string buttonKey = "";
                if (found != null)
                {
                    EditorButtonUIElement editorButtonUIElement = found.GetAncestor(typeof(Infragistics.Win.UltraWinEditors.EditorButtonUIElement)) as Infragistics.Win.UltraWinEditors.EditorButtonUIElement;
                    if (editorButtonUIElement != null)
                    {
                        buttonKey = editorButtonUIElement.Button.Key;
                    }
                }
                if (buttonKey.Length > 0)
                {
                    if (buttonKey == "Open")
                    {
                        OpenParentTask();
                    }
                    else if (buttonKey == "Remove")
                    {
                        ultraTextEditorParent.Text = "";
                        ultraTextEditorParent.Tag = null;
                    }
                }
                else
                {
                    // A click outside the buttons opens the parent-task browser when no parent is
                    // set. When a parent is set, it shows the parent task context menu instead.
                    if (ultraTextEditorParent.Text.Length == 0)
                    {
                        BrowseForParentTask();
                    }
                    else
                    {
                        ultraToolbarsManager.ShowPopup("ContextMenuParentTask");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorParent_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            try
            {
                // Text editing is always cancelled, so the parent can only change through the
                // buttons, the browser and the menu.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void CalendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
            try
            {
                if (ultraTextEditorParent.Tag != null)
                {
                    string guid = ultraTextEditorParent.Tag.ToString();
                    string propertyID = e.PropChangeInfo.PropId.ToString();
                    // Selection and active-day changes are ignored. Other property changes are
                    // checked against the parent whose id is stored in Tag.
                    if ((propertyID != "SelectedAppointments") &&
                        (propertyID != "SelectedDay") &&
                        (propertyID != "SelectedDays") &&
                        (propertyID != "ActiveDay"))
                    {
                        Appointment appointment = e.PropChangeInfo.FindSource(typeof(Appointment)) as Appointment;
                        Appointment found = Utilities.GetAppointmentFromId(guid);

                        // When the changed appointment is the parent itself, its new subject
                        // replaces the field's text.
                        if ((appointment != null) &&
                            (found != null) &&
                            (appointment == found))
                        {
                            ultraTextEditorParent.Text = appointment.Subject;
                        }

                        // If the parent can no longer be found, or it is removed or disposed, the
                        // link is cleared.
                        if ((found == null) ||
                            found.IsRemoved ||
                            found.Disposed)
                        {
                            ultraTextEditorParent.Tag = null;
                            ultraTextEditorParent.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorStatus_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // "Completed" forces 100 percent. Setting the value fires
                // ultraNumericEditorPercentComplete_ValueChanged, which finds 100 with Completed
                // and makes no further change.
                if (ultraComboEditorStatus.Value.ToString() == "Completed")
                {
                    if ((int)ultraNumericEditorPercentComplete.Value != 100)
                    {
                        ultraNumericEditorPercentComplete.Value = 100;
                    }
                }
                else
                {
                    UltraToolTipInfo statusTipInfo = ultraToolTipManager.GetUltraToolTip(ultraComboEditorStatus);
                    UltraToolTipInfo pctTipInfo = ultraToolTipManager.GetUltraToolTip(ultraNumericEditorPercentComplete);
                    // The tooltips on the status and percent controls are cleared for every status
                    // other than Completed.
                    statusTipInfo.ToolTipText = "";
                    pctTipInfo.ToolTipText = "";
                    if (ultraComboEditorStatus.Value.ToString() == "Not started")
                    {
                        if ((int)ultraNumericEditorPercentComplete.Value != 0)
                        {
                            ultraNumericEditorPercentComplete.Value = 0;
                        }
                    }
                    else
                    {
                        // Leaving Completed while at 100 percent drops "In progress" to 1 and any
                        // other status to 0. For example, choosing "In progress" at 100 sets 1,
                        // and the percent handler then sees 1 with a non-Completed status and
                        // changes nothing.
                        if ((int)ultraNumericEditorPercentComplete.Value == 100)
                        {
                            if (ultraComboEditorStatus.Value.ToString() == "In progress")
                            {
                                ultraNumericEditorPercentComplete.Value = 1;
                            }
                            else
                            {
                                ultraNumericEditorPercentComplete.Value = 0;
                            }
                        }
                    }
                }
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

        private void ultraNumericEditorPercentComplete_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Percent and status converge because each handler writes only when the other
                // control disagrees. For example, 100 sets Completed. At 40 while Completed, the
                // status becomes "In progress". At 0, a Completed or "In progress" status becomes
                // "Not started".
                if ((int)ultraNumericEditorPercentComplete.Value == 100)
                {
                    if (ultraComboEditorStatus.Value.ToString() != "Completed")
                    {
                        ultraComboEditorStatus.Text = "Completed";
                    }
                }
                else
                {
                    if (ultraComboEditorStatus.Value.ToString() == "Completed")
                    {
                        if ((int)ultraNumericEditorPercentComplete.Value > 0)
                        {
                            ultraComboEditorStatus.Value = "In progress";
                        }
                        else
                        {
                            ultraComboEditorStatus.Value = "Not started";
                        }
                    }
                    else
                    {
                        if ((int)ultraNumericEditorPercentComplete.Value == 0 
                            && ultraComboEditorStatus.Value.ToString() == "In progress")
                        {
                            ultraComboEditorStatus.Value = "Not started";
                        }
                    }
                }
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
    }
}
