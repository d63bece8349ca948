/*
 * Fills a task editor form from a schedule Appointment and the TaskData attached to it, and builds
 * the window caption from what ends up in the controls. InitializeControls is the entry point. It
 * stores the task in m_task and calls UpdateControls to set the status, date, recurrence,
 * calendar, category, priority, reminder and parent fields. Then it fills the title, description,
 * files and links, picks and bolds tabs, loads child tasks and lock state, and finally calls
 * UpdateFormTitle, which reads back the combo strings UpdateControls wrote. GetCurrentCalendar
 * maps the calendar combo's text back to an Owner from the shared m_calendarInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolTip;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo
{
	public partial class FormTask : LocalizableForm
    {

        #region Private Methods

        /// <summary>
        /// Loads one task into the form, in an order where later steps read values set by earlier
        /// ones. Any exception, including one rethrown by UpdateControls, is passed to
        /// ErrorHandler.StackError and not rethrown, so the form can stay open with only some
        /// fields filled.
        /// </summary>
        private void InitializeControls(Appointment task)
        {
            try
            {
                // Stays false through UpdateControls and every control assignment below, and is
                // set back to true only just before the child task list is loaded.
                m_initialized = false;
                m_task = task;
                // Must run before the tab choice below, which reads ultraComboEditorDue.Value and
                // controlEventActions.ActionEnabled; UpdateControls sets both, the latter through
                // ReadActionData.
                UpdateControls(m_task);
                // UpdateControls fetches its own TaskData; this copy is used for the title,
                // details, files, links, parent and lock fields.
                TaskData taskData = Utilities.GetTaskData(m_task); 
               
                ultraTextEditorTitle.Text = task.Subject;
                controlTextEditorDescription.Text = taskData.Details;

                // Initialize From size and position
                if (ProgramSettings.FormTaskMaximized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                    // Saved bounds are used only if height and width are positive and top is not
                    // negative; left is not checked, so a saved left of -1200 with top 100 and
                    // size 800x600 is applied. Otherwise the default bounds stay.
                    if (ProgramSettings.FormTaskHeight > 0 && ProgramSettings.FormTaskWidth > 0 && ProgramSettings.FormTaskTop >= 0)
                    {
                        this.Location = new Point(ProgramSettings.FormTaskLeft, ProgramSettings.FormTaskTop);
                        this.Size = new Size(ProgramSettings.FormTaskWidth, ProgramSettings.FormTaskHeight);
                    }
                }

                // With app styling turned off on these labels, the explicit WhiteSmoke fore colors
                // set below are what the labels show.
                if (Utilities.ForceWhiteEditorLabels())
                {
                    ultraLabelWarning.UseAppStyling = false;
                    ultraLabelTask.UseAppStyling = false;
                    ultraLabelCalendar.UseAppStyling = false;
                    ultraLabelCategory.UseAppStyling = false;
                    ultraLabelPriority.UseAppStyling = false;
                    ultraLabelStatus.UseAppStyling = false;
                    ultraLabelPercentComplete.UseAppStyling = false;

                    ultraLabelWarning.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelTask.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelCalendar.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelCategory.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelPriority.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelStatus.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelPercentComplete.Appearance.ForeColor = Color.WhiteSmoke;

                    // The custom data control gets matching colors: light labels and light steel
                    // blue links.
                    controlCustomData.LabelColor = System.Drawing.Color.WhiteSmoke;
                    controlCustomData.LinkColor = System.Drawing.Color.LightSteelBlue;                
                }

                // The file list control receives the FileLinks collection from taskData directly.
                controlFileList.Filenames = taskData.FileLinks;
                // The item links control gets a protobuf deep clone, so it edits its own copy
                // rather than the ItemLinks object held by taskData.
                controlItemLinks.LinkData = (ItemLinkData)ProtoBuf.Serializer.DeepClone(taskData.ItemLinks);
                controlItemLinks.CurrentItem = m_task;

                // Select the most relevant tab
                if (ultraComboEditorDue.Value.ToString() != "No due date")
                {
                    // Tabs are tried in a fixed order: start/due if a due date is set, then
                    // reminder, details, related (a parent id), files, then links. If none
                    // applies, the selected tab is left unchanged.
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs["START_DUE"];
                }
                else if (controlEventActions.ActionEnabled)
                {
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs["REMINDER"];
                }
                else if (taskData.Details.Length > 0)
                {
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs["DETAILS"];
                }
                else if (taskData.ParentId.Length > 0)
                {
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs["RELATED"];
                }
                else if (taskData.FileLinks.Count > 0)
                {
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs["FILES"];
                }
                else if (Utilities.HasItemLinks(taskData.ItemLinks))
                {
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs["LINKS"];
                }

                // Make tabs bold
                if (taskData.Details.Length > 0)
                {
                    // The Details tab is bold only when the description text is non-empty.
                    this.ultraTabControl.Tabs["DETAILS"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    this.ultraTabControl.Tabs["DETAILS"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                // Make the Files tab text bold, if it has contents
                if (taskData.FileLinks.Count > 0)
                {
                    this.ultraTabControl.Tabs["FILES"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    // Text shows the count with no space, e.g. three links gives the localized
                    // FILES word followed by "(3)".
                    this.ultraTabControl.Tabs["FILES"].Text = string.Format("{0}({1})", SR.GetString("FILES"), taskData.FileLinks.Count);
                }
                else
                {
                    this.ultraTabControl.Tabs["FILES"].Appearance.FontData.Bold = DefaultableBoolean.False;
                    this.ultraTabControl.Tabs["FILES"].Text = SR.GetString("FILES");
                }

                if(Utilities.HasItemLinks(taskData.ItemLinks))
                {
                    ultraTabControl.Tabs["LINKS"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    // The Links tab count comes from Utilities.GetLinkCount, not from a collection
                    // count.
                    ultraTabControl.Tabs["LINKS"].Text = string.Format("{0}({1})", SR.GetString("LINKS"), Utilities.GetLinkCount(taskData.ItemLinks));
                }
                else
                {
                    ultraTabControl.Tabs["LINKS"].Appearance.FontData.Bold = DefaultableBoolean.False;
                    ultraTabControl.Tabs["LINKS"].Text = SR.GetString("LINKS");
                }
                
                // Do this after everything to avoid changed notifications
                m_initialized = true;


                // Initialize related tasks
                controlChildTasks.RootTask = m_task;
                // The child list is refreshed after m_initialized is true, and HasChildTasks is
                // read only after this refresh, so the Related tab's bolding reflects the fresh
                // list.
                controlChildTasks.RefreshList();

                // Related is bold if the task has a parent id or at least one child task.
                if (taskData.ParentId.Length > 0 || controlChildTasks.HasChildTasks)
                {
                    this.ultraTabControl.Tabs["RELATED"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    this.ultraTabControl.Tabs["RELATED"].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                // m_locked must be set before UpdateLockButton, which chooses its image and text
                // from it.
                m_locked = taskData.Locked;
                UpdateWarning();
                UpdateLockButton();
                // Runs last because the caption is built from the title, start/due combos and
                // date/time pickers filled above.
                UpdateFormTitle();
             
			}
			catch(Exception ee)
			{
                // Logged and swallowed; nothing after the failing step runs.
                ErrorHandler.StackError(ee);
			}
		}

        /// <summary>
        /// The lock tool shows the action a click would take: while locked it shows the locked
        /// image with UNLOCK texts, and while unlocked the unlocked image with LOCK texts. All four
        /// tool properties are rewritten each time.
        /// </summary>
        private void UpdateLockButton()
        {
            if (m_locked)
            {
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.AppearancesSmall.Appearance.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.locked24;
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.Caption = SR.GetString("UNLOCK");
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.ToolTipTitle = SR.GetString("UNLOCK");
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.ToolTipText = SR.GetString("UNLOCK_TO_ENABLE_EDITING");
            }
            else
            {
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.AppearancesSmall.Appearance.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Unlocked24;
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.Caption = SR.GetString("LOCK");
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.ToolTipTitle = SR.GetString("LOCK");
                this.ultraToolbarsManager.Tools[TOOL_LOCK].SharedProps.ToolTipText = SR.GetString("LOCK_TO_PREVENT_ACCIDENTAL_EDITING");
            }            
        }

		/// <summary>
		/// Maps TaskData and the Appointment's own dates onto the scheduling controls. Combo values
		/// are set to fixed English strings that other code, such as UpdateFormTitle and the tab
		/// choice, compares against. Errors are logged and rethrown to the caller.
		/// </summary>
		private void UpdateControls(Appointment task)
        {
            try
            {
                Utilities.GetTaskCalendarData(task.Owner);
                TaskData taskData = Utilities.GetTaskData(task);
                this.ultraCheckEditorFloat.Checked = taskData.IsFloating;

                // Both tooltips are cleared first; only the Completed case sets them again, so a
                // completion date does not linger after the status changes.
                UltraToolTipInfo tooltip = this.ultraToolTipManager.GetUltraToolTip(ultraComboEditorStatus);
                UltraToolTipInfo tooltip2 = this.ultraToolTipManager.GetUltraToolTip(ultraNumericEditorPercentComplete);

                tooltip.ToolTipText = "";
                tooltip2.ToolTipText = "";

                // A status not listed here leaves the status combo's previous value in place.
                switch(taskData.CurrentStatus)
                {
                    case TaskData.StatusType.NotStarted:
                        ultraComboEditorStatus.Value = "Not started";
                        break;

                    case TaskData.StatusType.InProgress:
                        ultraComboEditorStatus.Value = "In progress";
                        break;

                    case TaskData.StatusType.Waiting:
                        ultraComboEditorStatus.Value = "Waiting";
                        break;

                    case TaskData.StatusType.Deferred:
                        ultraComboEditorStatus.Value = "Deferred";
                        break;

                    case TaskData.StatusType.Completed:
                        ultraComboEditorStatus.Value = "Completed";
                        // The completion date is stored as ticks; it is shown in the tooltips of
                        // both the status and the percent field as "COMPLETED: " plus the
                        // formatted date.
                        DateTime cd = new DateTime(taskData.CompletedDateTicks);

                        tooltip.ToolTipText = SR.GetString("COMPLETED") + ": " + Utilities.GetFormattedDateTimeString(cd, false, false);
                        tooltip2.ToolTipText = tooltip.ToolTipText;
                        break;                    
                }

                ultraNumericEditorPercentComplete.Value = taskData.PercentComplete;
                
                // Set the date from the actual appointment first
                if(this.controlCalendarComboStartDate.Text.Length == 0)
                    // Check date value rather than datetimekind because floating tasks always have a kind of local
                    if (task.StartDateTime.Date.Year > 1)
                    {
                        // Runs only when the start picker is still empty, so an already filled
                        // picker is not overwritten. A year of 1 is DateTime's minimum year and
                        // means no start, in which case the else branch gives the picker today's
                        // date.
                        this.controlCalendarComboStartDate.Value = task.StartDateTime.Date;
                        this.controlTimePickerDropDownStartTime.Value = task.StartDateTime.TimeOfDay;
                    }
				    else
					    this.controlCalendarComboStartDate.Value = DateTime.Now.Date;

                if (controlCalendarComboDueDate.Text.Length == 0)
                    // Check date value rather than datetimekind because floating tasks always have a kind of local
                    if (task.EndDateTime.Date.Year > 1)
                    {
                        // Same rule as for the start date: only an empty due picker is seeded,
                        // from the task's end or else from today.
                        this.controlCalendarComboDueDate.Value = task.EndDateTime.Date;
                        this.controlTimePickerDropDownDueTime.Value = task.EndDateTime.TimeOfDay;
                    }
                    else
					    this.controlCalendarComboDueDate.Value = DateTime.Now.Date;
                
                // Start mode. Unspecified is inferred from the appointment: a real start with
                // AllDayEvent gives "On date", a real start without it gives "On date/time", and
                // year 1 gives "No start date".
                switch(taskData.StartDateType)
                {
                    case TaskData.DateType.Unspecified:
                        if (task.StartDateTime.Year > 1)
                        {
                            if (task.AllDayEvent)
                            {
                                ultraComboEditorStart.Value = "On date";
                                this.controlCalendarComboStartDate.Value = task.StartDateTime.Date;
                            }
                            else
                            {
                                ultraComboEditorStart.Value = "On date/time";
                                this.controlTimePickerDropDownStartTime.Value = task.StartDateTime.TimeOfDay;
                                this.controlCalendarComboStartDate.Value = task.StartDateTime.Date;
                            }
                        }
                        else
                        {
                            ultraComboEditorStart.Value = "No start date";
                        }
                        break;

                    case TaskData.DateType.NoDate:
                        ultraComboEditorStart.Value = "No start date";
                        break;

                    case TaskData.DateType.DateOnly:
                        ultraComboEditorStart.Value = "On date";
                        this.controlCalendarComboStartDate.Value = task.StartDateTime.Date;
                        break;

                    case TaskData.DateType.DateTime:
                        ultraComboEditorStart.Value = "On date/time";
                        this.controlTimePickerDropDownStartTime.Value = task.StartDateTime.TimeOfDay;
                        this.controlCalendarComboStartDate.Value = task.StartDateTime.Date;
                        break;

                    case TaskData.DateType.FirstSubtask:
                        ultraComboEditorStart.Value = "When first subtask starts";
                        break;

                    case TaskData.DateType.Offset:
                        // For a start that follows another task, the referenced task is looked up
                        // by StartDateTaskRefId; its subject is shown and its id is kept in Tag.
                        // If the id is empty or not found, the text box is left as it was, but the
                        // combo still shows the offset mode.
                        Appointment offset = null;
                        if (taskData.StartDateTaskRefId.Length > 0)
                        {
                            offset = Utilities.GetAppointmentFromId(taskData.StartDateTaskRefId);
                        }

                        if (offset != null)
                        {
                            this.ultraTextEditorPrecedingTask.Text = offset.Subject;
                            this.ultraTextEditorPrecedingTask.Tag = taskData.StartDateTaskRefId; 
                        }

                        ultraComboEditorStart.Value = "When another task is completed";
                        break;
                }

                if(taskData.StartDateType == TaskData.DateType.Offset)
                {                    
                    // For offset starts the due section is not filled; the span between end and
                    // start is shown as the estimated duration instead, e.g. 09:00 to 11:30 gives
                    // a 2:30 span passed to GetDurationString.
                    ultraComboEditorEstimatedTimeToComplete.Text = Utilities.GetDurationString(task.EndDateTime - task.StartDateTime);                    
                }
                else
                {
                    // Due mode, handled like the start mode. Each branch that ends with no due
                    // date also disables the Reminder tab and sets a tooltip explaining why; no
                    // branch here enables it again.
                    switch(taskData.EndDateType)
                    {
                        case TaskData.DateType.FirstSubtask:
                            // Nothing is set for FirstSubtask, so the due combo and pickers keep
                            // their prior values.
                            break;

                        case TaskData.DateType.Unspecified:
                            if (task.EndDateTime.Year > 1)
                            {
                                if (task.AllDayEvent)
                                {
                                    ultraComboEditorDue.Value = "On date";
                                    this.controlCalendarComboDueDate.Value = task.EndDateTime.Date;
                                }
                                else
                                {
                                    ultraComboEditorDue.Value = "On date/time";
                                    this.controlTimePickerDropDownDueTime.Value = task.EndDateTime.TimeOfDay;
                                    this.controlCalendarComboDueDate.Value = task.EndDateTime.Date;
                                }
                            }
                            else
                            {
                                ultraComboEditorDue.Value = "No due date";
                                this.ultraTabControl.Tabs["REMINDER"].Enabled = false;
                                this.ultraTabControl.Tabs["REMINDER"].ToolTipText = SR.GetString("THE_TASK_NEEDS_A_DUE_DATE_BEFORE_A_REMINDER_CAN_BE_DEFINED");
                            }

                            break;

                        case TaskData.DateType.NoDate:
                            // NoDate as end type also forces the start combo to "No start date",
                            // overriding what the start switch chose.
                            ultraComboEditorStart.Value = "No start date";
                            ultraComboEditorDue.Value = "No due date";
                            this.ultraTabControl.Tabs["REMINDER"].Enabled = false;
                            this.ultraTabControl.Tabs["REMINDER"].ToolTipText = SR.GetString("THE_TASK_NEEDS_A_DUE_DATE_BEFORE_A_REMINDER_CAN_BE_DEFINED");
                            break;

                        case TaskData.DateType.DateOnly:
                            ultraComboEditorDue.Value = "On date";
                            this.controlCalendarComboDueDate.Value = task.EndDateTime.Date;
                            break;

                        case TaskData.DateType.DateTime:
                            ultraComboEditorDue.Value = "On date/time";
                            this.controlTimePickerDropDownDueTime.Value = task.EndDateTime.TimeOfDay;
                            this.controlCalendarComboDueDate.Value = task.EndDateTime.Date;
                            break;

                        default:
                            // Any other end type, such as Offset, copies the start pickers into
                            // the due pickers without touching the due combo.
                            this.controlTimePickerDropDownDueTime.Value = this.controlTimePickerDropDownStartTime.Value;
                            this.controlCalendarComboDueDate.Value = this.controlCalendarComboStartDate.Value;
                            break;
                    }
                }

                // Adjust due date for floating tasks that are past due, but not completed
                if (taskData.IsFloating)
                {
                    // For a floating task that is past due and not completed, only the due picker
                    // moves to today, e.g. a due date of yesterday shows as today; the
                    // appointment's EndDateTime is not changed here.
                    if (task.EndDateTime.Date < DateTime.Now.Date
                        && !taskData.Completed)
                    {
                        controlCalendarComboDueDate.Value = DateTime.Now.Date;
                    }
                }


                // Recurrence
                if (taskData.Repeat != null)
                {
                    // Recurrence is on whenever Repeat is not null; the count and the unit string
                    // come from it.
                    ultraCheckEditorRepeats.Checked = true;

                    ultraNumericEditorRepeat.Value = taskData.Repeat.RepeatValue;

                    switch (taskData.Repeat.RepeatType)
                    {
                        case Pribedex.Applications.Selmezo.Data.TaskRepeatData.RepeatValueType.Days:
                            ultraComboEditorRepeat.Value = "days";
                            break;

                        case Pribedex.Applications.Selmezo.Data.TaskRepeatData.RepeatValueType.Weeks:
                            ultraComboEditorRepeat.Value = "weeks";
                            break;

                        case Pribedex.Applications.Selmezo.Data.TaskRepeatData.RepeatValueType.Months:
                            ultraComboEditorRepeat.Value = "months";
                            break;

                        case Pribedex.Applications.Selmezo.Data.TaskRepeatData.RepeatValueType.Years:
                            ultraComboEditorRepeat.Value = "years";
                            break;
                    }

                    if(taskData.Repeat.CalculateUsingCompletionDate
                        || taskData.IsFloating)
                    {
                        // Index 0 is used when the next date is calculated from completion or the
                        // task is floating; index 1 otherwise.
                        this.ultraComboEditorNextDueDate.SelectedIndex = 0;
                    }
                    else
                    {
                        this.ultraComboEditorNextDueDate.SelectedIndex = 1;
                    }
                }
                else
                {
                    ultraCheckEditorRepeats.Checked = false;
                }


                // Organizer
                ultraComboEditorCalendar.Items.Clear();
                // The calendar list is rebuilt each call. An owner is listed only if it is
                // non-null, not the unassigned owner, named, not locked, and tagged with
                // SerializableTaskCalendarData; each item's data value is the Owner and its
                // display text the name.
                foreach (Owner cal in m_calendarInfo.Owners)
                {
                    if (cal != null
                        && cal != m_calendarInfo.Owners.UnassignedOwner
                        && cal.Name.Length > 0
                        && !cal.Locked
                        && cal.Tag is SerializableTaskCalendarData)
                    {
                        this.ultraComboEditorCalendar.Items.Add(cal, cal.Name);
                    }
                }
                
                string taskname = SR.GetString("TASKS");
                // The shown calendar is the task owner's name, or the localized TASKS text if the
                // task has no owner.
                if(task.Owner != null)
                {
                    taskname = task.Owner.Name;
                }

                // When no owner qualifies, that name is added as a plain string item so the combo
                // is not empty.
                if(ultraComboEditorCalendar.Items.Count == 0)
                    ultraComboEditorCalendar.Items.Add(taskname);

                ultraComboEditorCalendar.Text = taskname;

                // Categories
                foreach (ValueListItem cat in ultraComboEditorCategories.Items)
                {
                    // All category checks are cleared first, so categories from a previously
                    // loaded task do not stay checked.
                    cat.CheckState = CheckState.Unchecked;
                }

                // Categories known to the main form but missing from the combo are appended;
                // existing items are matched by data value, so none is added twice.
                foreach (Category cat in m_mainForm.Categories.CategoryValues)
                {
                    if (ultraComboEditorCategories.Items.ValueList.FindByDataValue(cat) == null)
                        ultraComboEditorCategories.Items.Add(cat);
                }

                if (taskData.Categories.Count > 0)
                {
                    foreach (string category in taskData.Categories)
                    {
                        // Stored names are trimmed before matching by the item's data value as a
                        // string, so " Work" matches an item "Work".
                        string item = category.Trim();
                        bool found = false;

                        foreach(ValueListItem li in ultraComboEditorCategories.Items)
                        {
                            if (li.DataValue.ToString() == item)
                            {
                                li.CheckState = CheckState.Checked;
                                found = true;
                                break;
                            }
                        }

                        // A task category not in the list is added to the main form's category
                        // list and to the combo as checked. A repeated name is added once; the
                        // second time it is found and checked again.
                        if (!found)
                        {
                            m_mainForm.Categories.AddCategory(item);
                            ultraComboEditorCategories.Items.Add(item).CheckState = CheckState.Checked;
                        }
                    }
                }

                // Priority
                controlPriorityCombo.SelectedPriority = m_mainForm.Priorities.GetPriority(taskData.Priority);

                // Fills the reminder controls from the task; ActionEnabled, read later by
                // InitializeControls, depends on this call.
                controlEventActions.ReadActionData(task, taskData);

                // The parent field is cleared first; it is filled only if ParentId resolves to an
                // appointment, with the parent's id kept in Tag.
                ultraTextEditorParent.Text = "";
                ultraTextEditorParent.Tag = null;

                if (taskData.ParentId != null)
                {
                    Appointment parent = Utilities.GetAppointmentFromId(taskData.ParentId);

                    if (parent != null)
                    {
                        ultraTextEditorParent.Text = parent.Subject;
                        ultraTextEditorParent.Tag = taskData.ParentId;
                    }
                }

                // The reminder control's time window is set only when the task has an end date.
                // Without a start, the end is used for both, e.g. start year 1 and end 17:00 gives
                // a window from 17:00 to 17:00.
                if (task.EndDateTime.Year > 1)
                {
                    if (task.StartDateTime.Year > 1)
                    {
                        this.controlEventActions.StartTime = task.StartDateTime;
                    }
                    else
                    {
                        this.controlEventActions.StartTime = task.EndDateTime;
                    }

                    this.controlEventActions.EndTime = task.EndDateTime;
                }
            }
            catch (Exception inner)
            {
                // Logged and rethrown; InitializeControls, the caller shown here, catches it
                // again.
                ErrorHandler.StackError(inner);
                throw inner;                
            }
		}

        /// <summary>
        /// Returns the first owner whose name equals the calendar combo's text and whose Tag is
        /// SerializableTaskCalendarData; the loop stops at the first match, so with duplicate names
        /// the earliest owner wins. Returns null if none matches, e.g. when the combo shows the
        /// localized TASKS fallback with no owner of that name.
        /// </summary>
        private Owner GetCurrentCalendar()
        {
            Owner currentcal = null;
            try
            {
                OwnersCollection owners = m_calendarInfo.Owners;
                for (int i = 0; currentcal == null && i < owners.Count; i++)
                {
                    if (owners[i].Name == ultraComboEditorCalendar.Text
                        && owners[i].Tag is SerializableTaskCalendarData)
                    {
                        currentcal = owners[i];
                    }
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.StackError(ee);
                throw;
            }

            return currentcal;
        }
        
        /// <summary>
        /// Caption is the localized TASK text, " - ", then the title or UNTITLED, then a date part.
        /// The start mode is checked before the due mode, so a due date appears alone only when the
        /// start has no date.
        /// </summary>
        private void UpdateFormTitle()
        {
            try
            {
                String title = SR.GetString("TASK") + " - ";

                if (ultraTextEditorTitle.Text.Length > 0)
                {
                    title += ultraTextEditorTitle.Text;
                }
                else
                {
                    title += SR.GetString("UNTITLED");
                }

                try
                {
                    // Dates and times are compared as picker text, not as values. Example: "On
                    // date/time" with the same date, start 09:00 and due 10:00 gives " (date 09:00
                    // - 10:00)"; equal times give just " (date 09:00)".
                    if (ultraComboEditorStart.Value.ToString() == "On date")
                    {
                        if (controlCalendarComboStartDate.Text == controlCalendarComboDueDate.Text)
                        {
                            title += " (" + controlCalendarComboStartDate.Text + ")";
                        }
                        else
                        {
                            title += " (" + controlCalendarComboStartDate.Text + " - " + controlCalendarComboDueDate.Text + ")";
                        }
                    }
                    else if (ultraComboEditorStart.Value.ToString() == "On date/time")
                    {
                        if (controlCalendarComboStartDate.Text == controlCalendarComboDueDate.Text)
                        {
                            if (controlTimePickerDropDownStartTime.Text == controlTimePickerDropDownDueTime.Text)
                            {
                                title += " (" + controlCalendarComboStartDate.Text + " " + controlTimePickerDropDownStartTime.Text + ")";
                            }
                            else
                            {
                                title += " (" + controlCalendarComboStartDate.Text + " " + controlTimePickerDropDownStartTime.Text + " - " + controlTimePickerDropDownDueTime.Text + ")";
                            }
                        }
                        else
                        {
                            title += " (" + controlCalendarComboStartDate.Text + " "
                            + controlTimePickerDropDownStartTime.Text + " - " + controlCalendarComboDueDate.Text
                            + " " + controlTimePickerDropDownDueTime.Text + ")";
                        }
                    }
                    else if (ultraComboEditorDue.Value.ToString() == "On date")
                    {
                        title += " (" + controlCalendarComboDueDate.Text + ")";
                    }
                    else if (ultraComboEditorDue.Value.ToString() == "On date/time")
                    {
                        title += " (" + controlCalendarComboDueDate.Text + " " + controlTimePickerDropDownDueTime.Text + ")";
                    }
                }
                catch
                {
                }

                // If reading a combo value fails, e.g. a null Value whose ToString throws, the
                // empty catch above drops only the date part and the caption is still set.
                this.Text = title;
            }
            catch (Exception ee)
            {
                ErrorHandler.StackError(ee);
                throw;
            }
        }
        #endregion Private Methods
	}
}
