using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Speech.Synthesis;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using System.ServiceProcess;
 

namespace Pribedex.Applications.Selmezo
{	
	public partial class FormTask : LocalizableForm
	{		
		/// <summary>
		/// When the task is read-only, most editors are locked, but appearance and reminder
		/// controls are left editable. A creator-owned lock shows an unlock button. Any other lock
		/// on the task or its calendar hides that button.
		/// </summary>
		void UpdateWarning()
		{
			try
			{
				Data.TaskData taskData = Utilities.GetTaskData (m_task);
				bool readOnly = false;

				// Check for locked task
				// If the current user created the task, let the user unlock it by clicking the unlock button on the warning bar
				if (m_locked == true && Utilities.IsCurrentUser(taskData.Creator, Utilities.GetCurrentUsername (m_task.Owner)) == true)
				{
					ultraLabelWarning.Text = SR.GetString ("THIS_TASK_IS_LOCKED_CLICK_THE_UNLOCK_BUTTON");
					ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.Visible = true;	
					readOnly = true;
				}
				else if (m_task.Locked || m_task.Owner.Locked)
				{
					readOnly = true;
					ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.Visible = false;	
					ultraLabelWarning.Text = SR.GetString ("TASK_IS_READ_ONLY_CAN_CHANGE_APPEARANCE_OR_REMINDER");					
				}

				// When neither lock condition holds, the warning label's text is left unchanged
				// and the label is simply hidden.
				ultraLabelWarning.Visible = readOnly;

				// Set editor and control read-only modes
				ultraTextEditorTitle.ReadOnly = readOnly;

				ultraComboEditorCategories.ReadOnly = readOnly;
				ultraComboEditorCategories.ButtonsRight[0].Enabled = !readOnly;

				ultraComboEditorCalendar.ReadOnly = readOnly;
				ultraComboEditorStatus.ReadOnly = readOnly;
				ultraNumericEditorPercentComplete.ReadOnly = readOnly;
				controlPriorityCombo.ReadOnly = readOnly;
				
				ultraComboEditorStart.ReadOnly = readOnly;				
				
				controlCalendarComboStartDate.ReadOnly = readOnly;
				controlTimePickerDropDownStartTime.ReadOnly = readOnly;
				ultraTextEditorPrecedingTask.Enabled = !readOnly;

				ultraComboEditorDue.ReadOnly = readOnly;

				ultraComboEditorEstimatedTimeToComplete.ReadOnly = readOnly;

				controlCalendarComboDueDate.ReadOnly = readOnly;
				controlTimePickerDropDownDueTime.ReadOnly = readOnly;

				ultraCheckEditorFloat.Enabled = !readOnly;

				ultraGroupBoxRepeat.Enabled = !readOnly;
				ultraTextEditorParent.Enabled = !readOnly;
				ultraGroupBoxChildTasks.Enabled = !readOnly;
				controlTextEditorDescription.ReadOnly = readOnly;
				controlItemLinks.ReadOnly = readOnly;
				controlFileList.ReadOnly = readOnly;

				// Disable delete tool
				ultraToolbarsManager.Tools["Delete"].SharedProps.Enabled = !readOnly;

				// Put warning on top if no longer read-only, so that it is sized properly after docking
				if (!readOnly)
				{
					// BringToFront changes the docking order, so the label is resized correctly if
					// it is shown again later.
					ultraLabelWarning.BringToFront();
					ultraLabelWarning.Visible = false;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}

		/// <summary>
		/// Writes the editor's fields into a task: title, details, dates, status and percent
		/// complete, calendar, categories, priority, repetition, parent, files, links, custom
		/// fields and reminder actions. The task's data is a copy of its old data with the
		/// edits, so a preview task (a scratch appointment for an e-mail, a print out or a
		/// reminder preview) never shares the edited task's data.
		/// </summary>
		/// <param name="task">The task written to.</param>
		/// <param name="previewMode">True for a scratch task: its calendar is left as set, and nothing else in the calendar changes.</param>
		private void UpdateTask(Appointment task, bool previewMode)
		{
			try
			{
				Data.TaskData original = Utilities.GetTaskData(task) ?? Utilities.GetTaskData(m_task);
				Data.TaskData data = original != null ? ProtoBuf.Serializer.DeepClone(original) : new Data.TaskData();
				if (data.UID.Length == 0)
					data.UID = Guid.NewGuid().ToString();

				task.Subject = ultraTextEditorTitle.Text.Trim();
				data.Details = controlTextEditorDescription.Text;
				task.Description = Utilities.HtmlToPlainText(controlTextEditorDescription.Text);

				// Calendar: a real save moves the task to the chosen task calendar.
				if (!previewMode)
				{
					Owner calendar = GetCurrentCalendar();
					if (calendar != null && task.Owner != calendar)
						task.Owner = calendar;
				}

				// Status and percent complete; the completion time is kept from the first save as completed.
				string status = ultraComboEditorStatus.Value == null ? "Not started" : ultraComboEditorStatus.Value.ToString();
				switch (status)
				{
					case "In progress": data.CurrentStatus = Data.TaskData.StatusType.InProgress; break;
					case "Waiting": data.CurrentStatus = Data.TaskData.StatusType.Waiting; break;
					case "Deferred": data.CurrentStatus = Data.TaskData.StatusType.Deferred; break;
					case "Completed": data.CurrentStatus = Data.TaskData.StatusType.Completed; break;
					default: data.CurrentStatus = Data.TaskData.StatusType.NotStarted; break;
				}
				data.PercentComplete = Convert.ToInt32(ultraNumericEditorPercentComplete.Value);
				bool completed = data.CurrentStatus == Data.TaskData.StatusType.Completed;
				if (completed && !data.Completed)
					data.CompletedDateTicks = DateTime.Now.Ticks;
				data.Completed = completed;

				// Start and due dates.
				UpdateTaskStartDue(task, data);

				// Categories: the checked items.
				data.Categories.Clear();
				foreach (ValueListItem item in ultraComboEditorCategories.CheckedItems)
				{
					string name = item.DataValue.ToString().Trim();
					if (name.Length > 0)
						data.Categories.Add(name);
				}

				if (controlPriorityCombo.SelectedPriority != null)
					data.Priority = controlPriorityCombo.SelectedPriority.ID;

				// Repetition.
				if (ultraCheckEditorRepeats.Checked)
				{
					Data.TaskRepeatData repeat = new Data.TaskRepeatData();
					repeat.RepeatValue = Convert.ToInt32(ultraNumericEditorRepeat.Value);
					switch (ultraComboEditorRepeat.Value == null ? "" : ultraComboEditorRepeat.Value.ToString())
					{
						case "weeks": repeat.RepeatType = Data.TaskRepeatData.RepeatValueType.Weeks; break;
						case "months": repeat.RepeatType = Data.TaskRepeatData.RepeatValueType.Months; break;
						case "years": repeat.RepeatType = Data.TaskRepeatData.RepeatValueType.Years; break;
						default: repeat.RepeatType = Data.TaskRepeatData.RepeatValueType.Days; break;
					}
					// Index 0 counts the next due date from completion (see UpdateControls).
					repeat.CalculateUsingCompletionDate = ultraComboEditorNextDueDate.SelectedIndex == 0;
					data.Repeat = repeat;
				}
				else
				{
					data.Repeat = null;
				}

				data.ParentId = ultraTextEditorParent.Tag as string ?? "";
				data.FileLinks = new List<string>(controlFileList.Filenames);
				data.ItemLinks = ProtoBuf.Serializer.DeepClone(controlItemLinks.LinkData);
				data.Locked = m_locked;
				controlCustomData.Save(data.CustomData);
				if (original == null || data.Creator.Length == 0)
					data.Creator = Utilities.GetCurrentUsername(task.Owner);

				// Reminder and program actions.
				controlEventActions.WriteActionData(task, data);

				data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
				task.Tag = new Data.SerializableTaskData(data);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		void UpdateTaskStartDue (Appointment task, Data.TaskData data)
		{
			try
			{
				DateTime startDateTime = DateTime.Today;
				DateTime dueDateTime = DateTime.Today;
				// Both fields start at today and are then overwritten: each getter first resets
				// its value to DateTime.Now and, on a parse failure, leaves Now in place, so an
				// unparsable control yields the current moment, not today at midnight.
				GetStartDateTime (ref startDateTime);
				GetDueDateTime (ref dueDateTime);

				// Start date
				string startMode = ultraComboEditorStart.Value.ToString();

				// With no start date the task is placed at its due date, and when it has no due
				// date either it is placed at year 1. The due-mode checks compare against the
				// combo's literal item values, so they must match the combo's items exactly.
				if (startMode == "No start date")
				{
					if (ultraComboEditorDue.Value.ToString() == "No due date")
					{
						task.StartDateTime = new DateTime (1,1,1);
						task.EndDateTime = new DateTime (1,1,1);
						task.AllDayEvent = true;
						data.EndDateType = Data.TaskData.DateType.None;
						data.IsFloating = false;
					}
					else if (ultraComboEditorDue.Value.ToString() == "On date")
					{
						task.StartDateTime = dueDateTime.Date;
						task.EndDateTime = dueDateTime.Date;
						task.AllDayEvent = true;
						data.EndDateType = Data.TaskData.DateType.Date;
						data.IsFloating = ultraCheckEditorFloat.Checked;
					}
					else if (ultraComboEditorDue.Value.ToString() == "On date/time")
					{
						task.StartDateTime = dueDateTime;
						task.EndDateTime = dueDateTime;
						task.AllDayEvent = false;
						data.EndDateType = Data.TaskData.DateType.DateTime;
						data.IsFloating = ultraCheckEditorFloat.Checked;
					}

					data.StartDateType = Data.TaskData.DateType.None;
				}
				else if (startMode == "On date")
				{                                
					task.StartDateTime = startDateTime.Date;
					// In the date modes the start is taken from the start controls and the end
					// from the due controls. Any required ordering is enforced by
					// ValidateStartDateTime and ValidateDueDateTime, not here.
					task.EndDateTime = dueDateTime.Date;
					task.AllDayEvent = true;
					data.StartDateType = Data.TaskData.DateType.Date;
					data.EndDateType = Data.TaskData.DateType.Date;
					data.IsFloating = ultraCheckEditorFloat.Checked;
				}
				else if (startMode == "On date/time")
				{
					task.StartDateTime = startDateTime;
					task.EndDateTime = dueDateTime;
					task.AllDayEvent = false;
					data.StartDateType = Data.TaskData.DateType.DateTime;
					data.EndDateType = Data.TaskData.DateType.DateTime;
					data.IsFloating = ultraCheckEditorFloat.Checked;
				}
				else if (startMode == "When first subtask starts")
				{                                
					// Get max start date of subtasks
					TaskRoot taskRoot = new TaskRoot();
					// The sentinels are inverted so that any real child span shrinks them into
					// order. If the span is still inverted after the call, no subtask supplied
					// dates, and the year-1 fallback below is used.
					DateTime startDate = new DateTime (9999,1,1);
					DateTime endDate = new DateTime (1,1,1);
					bool allDayEvent = false;
					bool spanFound = false;

					TaskNode taskNode = taskRoot.GetTaskNode (m_task);
					if (taskNode != null)
					{
						taskNode.GetChildSpan (ref startDate, ref endDate, ref allDayEvent);

						if (startDate <= endDate)						
						{
							task.StartDateTime = startDate;
							task.EndDateTime = endDate;
							task.AllDayEvent = allDayEvent;
							spanFound = true;
						}
					}

					data.StartDateType = Data.TaskData.DateType.Subtasks;
					data.EndDateType = Data.TaskData.DateType.Subtasks;
					data.IsFloating = false;

					// Without a subtask span the task has no dates, so its reminder settings are
					// replaced with new ones and the reminder is turned off.
					if (spanFound == false)
					{
						task.StartDateTime = new DateTime (1,1,1);
						task.EndDateTime = new DateTime (1,1,1);
						task.AllDayEvent = true;
						data.Reminder = new Data.ReminderSettings();
						task.Reminder.Enabled = false;
						FormMessageBox.Show (this, SR.GetString ("TASK_IS_SCHEDULED_BASED_ON_SUBTASK_BUT_NONE_DEFINED"), SR.GetString ("TASK_HAS_NO_START_DUE_DATE"), MessageBoxButtons.OK);
					}
				}
				else if (startMode == "When another task is completed")
				{
					// When no preceding task has been chosen, or its id no longer resolves,
					// nothing is changed, including the start and end date types.
					if (ultraTextEditorPrecedingTask.Tag is string)
					{
						string taskid = ultraTextEditorPrecedingTask.Tag.ToString();

						Appointment precedingTask = Utilities.GetAppointmentFromId (taskid);
						if (precedingTask != null)
						{
							Data.TaskData precedingData = Utilities.GetTaskData (precedingTask);
							if (precedingData.Completed)
							{
								// A completed predecessor fixes the start at its completion
								// moment, taken from stored ticks, whatever its own schedule was.
								task.StartDateTime = new DateTime (precedingData.CompletedDateTicks);
							}
							else
							{
								if (precedingTask.AllDayEvent)
								{
									// An all-day predecessor occupies its whole end date, so the
									// follower starts at midnight of the next day. A timed
									// predecessor hands over at its exact end time.
									task.StartDateTime = precedingTask.EndDateTime.Date.AddDays (1);
								}
								else
								{
									task.StartDateTime = precedingTask.EndDateTime;
								}
							}

							TimeSpan espan = new TimeSpan();
							// When the estimate text does not parse, EndDateTime and AllDayEvent
							// are left as they were before this call.
							if (Utilities.StringToTimespan (DateTime.Today, ultraComboEditorEstimatedTimeToComplete.Text, ref espan, true))
							{
								task.EndDateTime = task.StartDateTime + espan;
								// A task with a midnight start and an estimate of whole days, such
								// as 48 hours, counts as all-day. Its end is pulled back one
								// second so that it stays on the last covered day: a start of 3
								// March 00:00 with 48 hours ends 4 March 23:59:59 rather than 5
								// March 00:00.
								if (task.StartDateTime.TimeOfDay.TotalSeconds == 0 && ((espan.TotalHours % 24) == 0))
								{
									task.AllDayEvent = true;
									// A zero estimate gives an end equal to the start. Subtracting
									// a second would put the end before the start, so the end is
									// left as is.
									if (task.EndDateTime > task.StartDateTime)
										task.EndDateTime = task.EndDateTime.AddSeconds (-1);
								}
							}

							data.IsFloating = false;

							data.StartDateType = Data.TaskData.DateType.Task;
							data.StartDateTaskRefId = taskid;
						} // end if preceding task exists
					}
				}

				UpdateFormTitle();
			}   
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}
		         
		/// <summary>
		/// Returns whether the date and time text parsed. When it does not, dateTime holds
		/// DateTime.Now and any exception from the parse is swallowed.
		/// </summary>
		bool GetStartDateTime (ref DateTime dateTime)
		{
			bool validDate = false;

			dateTime = System.DateTime.Now;

			try
			{
				dateTime = System.DateTime.Now;
				validDate = Utilities.StringToDateTime (controlCalendarComboStartDate.Text, controlTimePickerDropDownStartTime.Text, ref dateTime, false);
			}
			catch
			{
			}

			return validDate;
		}

		/// <summary>
		/// Works like GetStartDateTime, but reads the due controls.
		/// </summary>
		bool GetDueDateTime (ref DateTime dateTime)
		{
			bool validDate = false;
			dateTime = System.DateTime.Now;

			try
			{
				validDate = Utilities.StringToDateTime (controlCalendarComboDueDate.Text, controlTimePickerDropDownDueTime.Text, ref dateTime, false);
			}
			catch
			{
			}

			return validDate;
		}

		void ValidateStartDateTime()
		{
			try
			{
				DateTime startDateTime = DateTime.Today;
				DateTime dueDateTime = DateTime.Today;				
				// The span is the task's stored duration before this edit. Moving the start date
				// keeps that duration by shifting the due date with it.
				TimeSpan span = m_task.EndDateTime - m_task.StartDateTime;
 
				// Get start date from controls
				// If error, display a reasonable date/time
				if (GetStartDateTime (ref startDateTime))
				{
					controlEventActions.StartTime = startDateTime;
				}
				else
				{
					// An unparsable start is restored from the task and written back into the
					// controls, so that later code reads a valid start.
					startDateTime = m_task.StartDateTime;
					controlCalendarComboStartDate.Value = (object) startDateTime.Date;
					controlTimePickerDropDownStartTime.Value = startDateTime.TimeOfDay;
				}

				// If due date is before start date and is valid, adjust due date
				if (GetDueDateTime (ref dueDateTime))
				{
					if (dueDateTime < startDateTime)
					{
						TimeSpan daySpan = ((DateTime) controlCalendarComboDueDate.Value).Date - ((DateTime) controlCalendarComboStartDate.Value).Date;
						// When both dates fall on the same day, a due time earlier than the start
						// time is raised to the start time. When the dates differ, the due date is
						// moved to start plus the old span.
						if (daySpan.TotalSeconds == 0)
						{
							// Due time was changed
							controlTimePickerDropDownDueTime.Value = controlTimePickerDropDownStartTime.Value;
						}
						else
						{
							// Start date was changed
							controlCalendarComboDueDate.Value = (DateTime) controlCalendarComboStartDate.Value + span;
						}
					}				
				}

				// Start is valid, so set to controls now
				// that due is assured to be not before start, so span is correct
				if (GetDueDateTime (ref dueDateTime))
				{
					controlEventActions.EndTime = dueDateTime;
				}

				// Changes made while the form is being filled in must not mark the task dirty.
				if (m_initialized)
				{
					m_dirtyFlag = true;
					UpdateFormTitle();
				}
			}   
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}

		
		void ValidateDueDateTime()
		{
			try
			{
				DateTime startDateTime = DateTime.Today;
				DateTime dueDateTime = DateTime.Today;
				TimeSpan span = m_task.EndDateTime - m_task.StartDateTime;			

				// Get start date from controls
				if (GetStartDateTime (ref startDateTime))
				{
					controlEventActions.StartTime = startDateTime;
				}

				// Get due date from controls
				if (GetDueDateTime (ref dueDateTime))
				{					
					// Check for due before start
					if (dueDateTime < startDateTime)
					{
						TimeSpan daySpan = ((DateTime) controlCalendarComboDueDate.Value).Date - ((DateTime) controlCalendarComboStartDate.Value).Date;
						// This mirrors the start validation, but here the start side is adjusted
						// to fit the due side.
						if (daySpan.TotalSeconds == 0)
						{
							// Due time was changed
							controlTimePickerDropDownStartTime.Value = controlTimePickerDropDownDueTime.Value;
						}
						else
						{
							// Start date was changed
							controlCalendarComboStartDate.Value = dueDateTime - span;
						}
					}			

					// Due is valid, so set to controls
					// now that start is assured not to be later than due, so span is correct
					controlEventActions.EndTime = dueDateTime;
				}	
				else
				{
					// Due date was invalid, so set it to start date + span previous to control settinga
					controlTimePickerDropDownDueTime.Value = (startDateTime + span).TimeOfDay;	
				}

				if (m_initialized)
				{
					m_dirtyFlag = true;
					UpdateFormTitle();
				}
			}   
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}
		
		
		void SaveDefaults()
		{	
			try
			{
				if (FormMessageBox.Show (this, SR.GetString ("THIS_WILL_SAVE_THE_TASK_DEFAULTS"), SR.GetString ("SAVE_TASK_DEFAULTS"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					// Save current task object
					Appointment saveTask = m_task;

					// Make a new task and update it from controls
					Appointment newTask = new Appointment (DateTime.Today, DateTime.Today);		
					newTask.Owner = m_mainForm.DefaultTaskCalendar;

					// Update dates and times for start and due date/time only
					UpdateTask (newTask, true);

					Data.TaskCalendarData taskCalendarData = Utilities.GetTaskCalendarData (newTask.Owner);

					taskCalendarData.DefaultTaskSettings = Utilities.GetTaskData (newTask);

					taskCalendarData.DefaultHasDueDate = ultraComboEditorDue.Value.ToString() != "No due date";
					taskCalendarData.DefaultIsFloating = ultraCheckEditorFloat.Checked;
					// Every start mode except date/time is stored as an all-day default. A
					// duration is stored only for date/time starts, and only when both the start
					// and the due time parse.
					taskCalendarData.DefaultAllDay = ultraComboEditorStart.Value.ToString() != "On date/time";

					if (ultraComboEditorStart.Value.ToString() == "On date/time")
					{
						// Calculate duration
						DateTime startDateTime = new DateTime();
						DateTime dueDateTime = new DateTime();

						if (GetStartDateTime (ref startDateTime) && GetDueDateTime (ref dueDateTime))
						{
							TimeSpan span = dueDateTime - startDateTime;
							taskCalendarData.DefaultDurationTicks = span.Ticks;
						}
					}
					else
					{
						taskCalendarData.DefaultDurationTicks = 0;
					}

					// A default run-program entry exists only when the form specifies a command.
					// Otherwise the calendar's default is cleared to null.
					if (newTask.Action.Command.Length > 0)
					{                         
						taskCalendarData.DefaultRunProgram = new Data.RunProgramSettings();

						taskCalendarData.DefaultRunProgram.Command = newTask.Action.Command; 
						taskCalendarData.DefaultRunProgram.Parameters = newTask.Action.Parameters; 
					}
					else
					{
						taskCalendarData.DefaultRunProgram = null;
					}

					newTask.Dispose();

					// Restore previous task
					m_task = saveTask;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}

		/// <summary>
		/// Fills the editor from the task defaults that Save As Defaults stored in the default
		/// task calendar (see SaveDefaults): status, start and due kinds, floating, repetition,
		/// categories, priority, reminder and run-program action. The title, details, calendar,
		/// parent, files and links stay as they are; the dates keep the current start, with the
		/// default duration for a timed task.
		/// </summary>
		void LoadDefaults()
		{
			try
			{
				Data.TaskCalendarData taskCalendarData = Utilities.GetTaskCalendarData (m_mainForm.DefaultTaskCalendar);
				if (taskCalendarData == null || taskCalendarData.DefaultTaskSettings == null)
					return;

				// A scratch task carries the defaults into the controls, as when the calendar
				// changes (ultraComboEditorCalendar_ValueChanged); it keeps this task's id and parent.
				Data.TaskData defaults = ProtoBuf.Serializer.DeepClone (taskCalendarData.DefaultTaskSettings);
				defaults.UID = Utilities.GetTaskData (m_task).UID;
				defaults.ParentId = ultraTextEditorParent.Tag as string ?? "";

				DateTime start = DateTime.Today;
				GetStartDateTime (ref start);
				if (taskCalendarData.DefaultAllDay)
					start = start.Date;
				DateTime end = taskCalendarData.DefaultAllDay ? start : start + new TimeSpan (taskCalendarData.DefaultDurationTicks);

				Appointment defaultTask = new Appointment (start, end);
				defaultTask.Owner = m_task.Owner;
				defaultTask.AllDayEvent = taskCalendarData.DefaultAllDay;
				defaultTask.Tag = new Data.SerializableTaskData (defaults);
				if (taskCalendarData.DefaultRunProgram != null)
				{
					defaultTask.Action.Enabled = true;
					defaultTask.Action.Command = taskCalendarData.DefaultRunProgram.Command;
					defaultTask.Action.Parameters = taskCalendarData.DefaultRunProgram.Parameters;
				}

				// Control changes made while the defaults are applied count as one edit.
				m_initialized = false;
				UpdateControls (defaultTask);
				defaultTask.Dispose();
				m_initialized = true;
				m_dirtyFlag = true;
				UpdateFormTitle();
			}
			catch (Exception ex)
			{
				m_initialized = true;
				ErrorHandler.StackError (ex);
				throw;
			}
		}

		void BrowseForParentTask()
		{
			try
			{
				using (FormTaskBrowser f = new FormTaskBrowser (m_task, false))
				{
					if (f.ShowDialog() == DialogResult.OK)
					{
						Appointment parentTask = null;
						List<Appointment> selected = f.SelectedTasks;

						// An empty selection, even after OK, leaves the current parent unchanged.
						// Only the first selected task is used. The Tag holds the task's UID, not
						// the appointment itself.
						if (selected.Count > 0)
						{
							parentTask  = selected[0];
						}

						if (parentTask != null)
						{
							ultraTextEditorParent.Text = parentTask.Subject;
							Data.TaskData pdata = Utilities.GetTaskData (parentTask);
							ultraTextEditorParent.Tag = pdata.UID;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}
	
		void BrowseForPrecedingTask()
		{
			try
			{
				using (FormTaskBrowser f = new FormTaskBrowser (m_task, false))
				{
					f.Text = SR.GetString("SELECT_PRECEEDING_TASK");
					if (f.ShowDialog() == DialogResult.OK)
					{
						Appointment parentTask = null;
						List<Appointment> selected = f.SelectedTasks;

						if (selected.Count > 0)
						{
							parentTask  = selected[0];
						}

						if (parentTask != null)
						{
							ultraTextEditorPrecedingTask.Text = parentTask.Subject;
							Data.TaskData pdata = Utilities.GetTaskData (parentTask);
							// The UID stored here is what UpdateTaskStartDue reads back to find
							// the preceding task.
							ultraTextEditorPrecedingTask.Tag = pdata.UID;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}

		/// <summary>
		/// Opens the parent task (the task whose id the parent field holds) in a task editor of its own.
		/// </summary>
		void OpenParentTask()
		{
			try
			{
				OpenTask (ultraTextEditorParent.Tag as string);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}
		
		/// <summary>
		/// Opens the preceding task (the task whose id the preceding-task field holds) in a task editor of its own.
		/// </summary>
		void OpenPrecedingTask()
		{
			try
			{
				OpenTask (ultraTextEditorPrecedingTask.Tag as string);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}

		/// <summary>
		/// Opens the task with the id in a task editor over this one; nothing happens when no
		/// task has the id.
		/// </summary>
		void OpenTask (string taskId)
		{
			Appointment task = Utilities.GetAppointmentFromId (taskId);
			if (task != null)
			{
				using (FormTask editor = new FormTask (m_mainForm, task, true))
				{
					editor.ShowDialog (this);
				}
			}
		}

		/// <summary>
		/// Saves the edits into the task: an existing task as one undo step, a new task is added
		/// to the calendar. The main window then shows the task with its calendar's look and
		/// checks its reminders again.
		/// </summary>
		void Save()
		{
			try
			{
				UndoOperation undo = null;
				if (m_isExistingTask)
				{
					undo = new UndoEditTask(m_task);
					Utilities.UndoStack.BeginEdit(undo);
				}

				UpdateTask(m_task, false);

				if (!m_isExistingTask)
				{
					m_calendarInfo.Appointments.Add(m_task);
					m_isExistingTask = true;
				}

				if (undo != null)
					Utilities.UndoStack.EndEdit();

				m_dirtyFlag = false;
				m_mainForm.UpdateAppointmentAppearance(m_task);
				m_mainForm.CloseRemindersAfterRescheduling(m_task);
				UpdateFormTitle();
			}
			catch (Exception ex)
			{
				if (m_isExistingTask)
					Utilities.UndoStack.CancelEdit();
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraCheckEditorRepeats_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				ultraNumericEditorRepeat.Enabled = ultraCheckEditorRepeats.Checked;						        
				ultraComboEditorRepeat.Enabled = ultraCheckEditorRepeats.Checked;
				ultraLabelNextDueDate.Enabled = ultraCheckEditorRepeats.Checked;
				ultraComboEditorNextDueDate.Enabled = ultraCheckEditorRepeats.Checked;

				// Set dirty if not done already
				if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}   
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}
		
		void Help()
		{
			try
			{
				Utilities.ShowHelp (this, "taskeditorwindow.html");
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError (ex);
				throw;
			}
		}


		private void FormTask_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.F1)
				{
					Help();
				}
				else if (e.KeyCode == Keys.Return && ultraTextEditorTitle.IsInEditMode)
				{
					Save();
					Close();
				}
				else if (e.KeyCode == Keys.Escape)
				{
					Close();
				}
			}   
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		private void ultraCheckEditorDueDate_CheckedChanged(object sender, System.EventArgs e)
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
				ErrorHandler.DisplayError (ex);
			}
		}

		private void ultraCheckEditorCompleted_CheckedChanged(object sender, System.EventArgs e)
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
				ErrorHandler.DisplayError (ex);
			}
		}

		private void ultraComboEditorCategories_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			try
			{
				// Load categories
				FormCategories formCategories = new FormCategories (m_mainForm.Categories, ultraComboEditorCategories.Text, true, false);
				formCategories.Text = SR.GetString ("SELECT_TASK_CATEGORIES");
				formCategories.ShowDialog (this);

				// Put categories in combo and check then as appropriate
				ultraComboEditorCategories.Items.Clear();
				foreach (Category c in m_mainForm.Categories.CategoryValues)
				{
					ultraComboEditorCategories.Items.Add (c);
				}
				ultraComboEditorCategories.Text = "";

				string[] scats = formCategories.SelectedCategories.Split (new string[] { ";" }, StringSplitOptions.None);
				foreach (string category in scats)
				{
					string cname = category.Trim();

					foreach (ValueListItem item in ultraComboEditorCategories.Items)
					{
						// The items were just added unchecked; each selected name checks its item.
						// The combo Text is then set to the full selection string.
						if (item.DataValue.ToString() == cname)
						{
							item.CheckState = CheckState.Checked;
						}
					}
				}	
			
				ultraComboEditorCategories.Text = formCategories.SelectedCategories;

				formCategories.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		private void controlEventActions_ActionEnableChanged(object sender, System.EventArgs e)
		{
            try
			{
				if (controlEventActions.ActionEnabled)
				{
					ultraTabControl.Tabs["REMINDER"].Appearance.FontData.Bold = DefaultableBoolean.True;
				}
				else
				{
					ultraTabControl.Tabs["REMINDER"].Appearance.FontData.Bold = DefaultableBoolean.False;
				}

				// Change text to force repaint
				ultraTabControl.Tabs["REMINDER"].Text = "";
				ultraTabControl.Tabs["REMINDER"].Text = SR.GetString ("REMINDER");

				if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
            catch (Exception ex)
            {
                ErrorHandler.DisplayError (ex);                              
            }
		}

		private void controlTextEditorDescription_ValueChanged(object sender, System.EventArgs e)
		{
            try
            {
				if (controlTextEditorDescription.Text.Length > 0)
				{
					if (ultraTabControl.Tabs["DETAILS"].Appearance.FontData.Bold != DefaultableBoolean.True)
						ultraTabControl.Tabs["DETAILS"].Appearance.FontData.Bold = DefaultableBoolean.True;
				}
				else
				{
					if (ultraTabControl.Tabs["DETAILS"].Appearance.FontData.Bold != DefaultableBoolean.False)
						ultraTabControl.Tabs["DETAILS"].Appearance.FontData.Bold = DefaultableBoolean.False;
				}

				if (m_initialized)
				{
					m_dirtyFlag = true;
				}
			}
            catch (Exception ex)
            {
                ErrorHandler.DisplayError (ex);                
            }
		}

		private void FormTask_FormClosed(object sender, FormClosedEventArgs e)
		{
            try
            {
				// The size and position are saved only for a normal window, so the remembered
				// restore bounds are not replaced by maximized bounds.
				if (this.WindowState == FormWindowState.Maximized)
					ProgramSettings.FormTaskMaximized = true;
				else
				{
					ProgramSettings.FormTaskMaximized = false;
					ProgramSettings.FormTaskHeight = this.Height;
					ProgramSettings.FormTaskLeft = this.Left;
					ProgramSettings.FormTaskTop = this.Top;
					ProgramSettings.FormTaskWidth = this.Width;
				}
			}
			catch {}
		}

		private void controlEventActions_PopupReminderPreviewCommanded(object sender, EventArgs e)
		{
			try
            {
				// Show preview of reminder popup
				controlEventActions.ReenablePopupReminder();

				FormReminders formReminders = new FormReminders();
				Appointment apt = new Appointment (DateTime.Today, DateTime.Today);
				apt.Owner = m_task.Owner;
				UpdateTask (apt, true);

				formReminders.PreviewAppointment = apt;

                formReminders.AddReminder(apt, 0);
				formReminders.ShowDialog (this);
				formReminders.Dispose();
				apt.Dispose();
			}
            catch (Exception ex)
            {
                ErrorHandler.DisplayError (ex);                              
            }
		}

		private void controlEventActions_DesktopAlertPreviewCommanded(object sender, EventArgs e)
		{
			try
            {
				controlEventActions.ReenableDesktopAlert();

				// Get appointment
				Appointment apt = new Appointment (DateTime.Today, DateTime.Today);
				apt.Owner = m_task.Owner;
				UpdateTask (apt, true);

				Data.TaskData taskData = Utilities.GetTaskData (apt);

				string title = apt.Subject;
				string body = "";
				Image image = Utilities.GetDesktopAlertImage (apt);

				// Clean up text of mark ups and special chars
				title = title.Replace ("&", " ");
				title = title.Replace ("<", " ");

				// Build notification body
				if (apt.AllDayEvent)
				{
					if (apt.StartDateTime.Date == apt.EndDateTime.Date)
					{
                        body = SR.GetString("DATE") + ": " + Utilities.GetFormattedDateTimeString(apt.StartDateTime, true, false);
					}
					else
					{
                        body = SR.GetString("START_DATE") + ": " + Utilities.GetFormattedDateTimeString(apt.StartDateTime, true, false) + "<br/>" + 
                            SR.GetString("END_DATE") + ": " + Utilities.GetFormattedDateTimeString(apt.EndDateTime, true, false);
					}
				}
				else
				{
                    body = SR.GetString("START_TIME") + ": " + Utilities.GetFormattedDateTimeString(apt.StartDateTime, false, false) + "<br/>" + 
                        SR.GetString("END_TIME") + ": " + Utilities.GetFormattedDateTimeString(apt.EndDateTime, false, false);
				}


				// The body is cut to 120 characters plus an ellipsis. The cut can land in the
				// middle of a "<br/>" tag.
				if (body.Length > 120)
				{
					body = body.Substring (0, 120) + "...";
				}

				// Build alert
				UltraDesktopAlertShowWindowInfo info = new UltraDesktopAlertShowWindowInfo (title, body, image);
				info.FooterText = SR.GetString ("CLOSE_PREVIEW");

				// Play voice reminder if specified, else, set sound
				if (taskData.Reminder.DesktopAlert.PlayVoiceReminder)
				{
					m_mainForm.SpeakVoiceReminder (apt, taskData.Reminder.DesktopAlert.VoiceReminderRepeatCount, taskData.Reminder.DesktopAlert.VoiceReminderTemplate, taskData.UID);
				}
				else
				{
					switch (taskData.Reminder.DesktopAlert.Sound)
					{
						case "Asterisk":
						{
							info.Sound = SoundEvents.Asterisk;
							break;
						}
						case "Exclamation":
						{
							info.Sound = SoundEvents.Exclamation;
							break;
						}
						case "Hand":
						{
							info.Sound = SoundEvents.Hand;
							break;
						}
						case "Question":
						{
							info.Sound = SoundEvents.Question;
							break;
						}
						case "Windows Start":
						{
							info.Sound = SoundEvents.WindowsStart;
							break;
						}
						case "Windows Exit":
						{
							info.Sound = SoundEvents.WindowsExit;
							break;
						}
						default:
						{
							if (File.Exists (taskData.Reminder.DesktopAlert.Sound))
							{
								try
								{
									// Stop any playing sound due to other popups
									m_soundPlayer.Stop();

									try
									{
										m_soundPlayer.SoundLocation = taskData.Reminder.DesktopAlert.Sound;

										if (taskData.Reminder.DesktopAlert.LoopSoundFile)
											m_soundPlayer.PlayLooping();
										else
											m_soundPlayer.Play();
									}
									catch (InvalidOperationException)
									{
										// Invalid file: ignore
									}
								}
								catch (Exception)
								{
									// Sound file could not be found, was invalid, or device not found (e.g RDP)
								}
							}
							break;
						}
					}
				}

				info.Data = apt;
				this.ultraDesktopAlert.Show (info);
				// The appointment is disposed right after Show, even though it is also attached to
				// the alert's info.Data.
				apt.Dispose();
			}
            catch (Exception ex)
            {
                ErrorHandler.DisplayError (ex);                              
            }
		}

		private void controlEventActions_VoiceReminderPreviewCommanded(object sender, EventArgs e)
		{
			try
            {
				using (SpeechSynthesizer synth = new SpeechSynthesizer())
				{
					// Get appointment
					Appointment apt = new Appointment (DateTime.Today, DateTime.Today);
					apt.Owner = m_task.Owner;
					UpdateTask (apt, true);

					// The scratch appointment's Tag is expected to hold SerializableTaskData. If
					// it holds anything else, the cast throws and the error is reported.
					string msg = ReminderSender.GetVoiceReminderBody (((Data.SerializableTaskData) apt.Tag).Data.Reminder.Voice.Template, ProgramSettings.EmailName, apt);
					synth.Speak (msg);

					apt.Dispose();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		private void controlEventActions_EmailSettingsCommanded(object sender, EventArgs e)
		{
			try
            {
                using (FormOptions formOptions = new FormOptions (m_calendarInfo, "Email Settings"))
                {
                    formOptions.ShowDialog (this);
                }
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}
	}
}
