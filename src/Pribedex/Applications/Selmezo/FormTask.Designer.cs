using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The task editor's construction: the tool keys, the state its other pieces share, the
    /// controls InitializeComponent creates, and the save prompt. The fields are written back
    /// into the task by <see cref="UpdateTask"/> and <see cref="Save"/> (FormTask.UpdateAndSave.cs).
    /// </summary>
    public partial class FormTask : LocalizableForm
    {
        #region Constants

        /// <summary>The key of the lock tool.</summary>
        public const string TOOL_LOCK = "Lock";

        #endregion

        #region State

        private FormMain m_mainForm;
        private UltraCalendarInfo m_calendarInfo;
        private Appointment m_task;
        private bool m_isExistingTask;
        private bool m_initialized;
        private bool m_dirtyFlag;
        private bool m_locked;
        private System.Media.SoundPlayer m_soundPlayer = new System.Media.SoundPlayer();

        #endregion

        #region Controls

        private IContainer components;
        private ControlCalendarCombo controlCalendarComboDueDate;
        private ControlCalendarCombo controlCalendarComboStartDate;
        private ControlChildTasks controlChildTasks;
        private ControlCustomData controlCustomData;
        private ControlEventActions controlEventActions;
        private ControlFileList controlFileList;
        private ControlItemLinks controlItemLinks;
        private ControlPriorityCombo controlPriorityCombo;
        private ControlTextEditor controlTextEditorDescription;
        private ControlTimePickerDropDown controlTimePickerDropDownDueTime;
        private ControlTimePickerDropDown controlTimePickerDropDownStartTime;
        private Timer timerSelectTitle;
        private UltraCheckEditor ultraCheckEditorFloat;
        private UltraCheckEditor ultraCheckEditorRepeats;
        private UltraComboEditor ultraComboEditorCalendar;
        private UltraComboEditor ultraComboEditorCategories;
        private UltraComboEditor ultraComboEditorDue;
        private UltraComboEditor ultraComboEditorEstimatedTimeToComplete;
        private UltraComboEditor ultraComboEditorNextDueDate;
        private UltraComboEditor ultraComboEditorRepeat;
        private UltraComboEditor ultraComboEditorStart;
        private UltraComboEditor ultraComboEditorStatus;
        private UltraDesktopAlert ultraDesktopAlert;
        private UltraGroupBox ultraGroupBoxChildTasks;
        private UltraGroupBox ultraGroupBoxRepeat;
        private UltraLabel ultraLabelCalendar;
        private UltraLabel ultraLabelCategory;
        private UltraLabel ultraLabelDue;
        private UltraLabel ultraLabelEstimatedTimeToComplete;
        private UltraLabel ultraLabelNextDueDate;
        private UltraLabel ultraLabelParent;
        private UltraLabel ultraLabelPercentComplete;
        private UltraLabel ultraLabelPriority;
        private UltraLabel ultraLabelStart;
        private UltraLabel ultraLabelStatus;
        private UltraLabel ultraLabelTask;
        private UltraLabel ultraLabelWarning;
        private UltraNumericEditor ultraNumericEditorPercentComplete;
        private UltraNumericEditor ultraNumericEditorRepeat;
        private UltraPanel ultraPanelTop;
        private UltraTabControl ultraTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage;
        private UltraTabPageControl ultraTabPageControlStartDue;
        private UltraTabPageControl ultraTabPageControlReminder;
        private UltraTabPageControl ultraTabPageControlDetails;
        private UltraTabPageControl ultraTabPageControlRelated;
        private UltraTabPageControl ultraTabPageControlFiles;
        private UltraTabPageControl ultraTabPageControlLinks;
        private UltraTextEditor ultraTextEditorParent;
        private UltraTextEditor ultraTextEditorPrecedingTask;
        private UltraTextEditor ultraTextEditorTitle;
        private UltraToolTipManager ultraToolTipManager;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _FormTask_Toolbars_Dock_Area_Top;

        #endregion

        /// <summary>
        /// Creates the editor on a task of the main window's calendar.
        /// </summary>
        /// <param name="mainForm">The main window.</param>
        /// <param name="task">The task to edit.</param>
        /// <param name="isExistingTask">False for a new task, which <see cref="Save"/> adds to the calendar.</param>
        public FormTask(FormMain mainForm, Appointment task, bool isExistingTask)
        {
            m_mainForm = mainForm;
            m_calendarInfo = mainForm.CalendarInfo;
            m_isExistingTask = isExistingTask;
            if (Utilities.GetTaskData(task) == null)
                task.Tag = new SerializableTaskData(new TaskData());

            InitializeComponent();
            InitializeControls(task);
            controlCustomData.Initialize(Utilities.GetTaskData(task).CustomData);
            controlEventActions.Calendar = task.Owner;
            m_calendarInfo.CalendarInfoChanged += new CalendarInfoChangedEventHandler(CalendarInfo_CalendarInfoChanged);
            m_dirtyFlag = false;
        }

        /// <summary>
        /// Gets the task the editor edits.
        /// </summary>
        public Appointment Task
        {
            get { return m_task; }
        }

        #region Save

        /// <summary>
        /// Asks whether the edits are saved first. Yes saves them, No goes on without saving; the
        /// result is false only when the user cancels.
        /// </summary>
        /// <param name="closeAfterSave">True to close the editor once the edits are saved.</param>
        private bool SaveOrCancel(bool closeAfterSave)
        {
            DialogResult result = FormMessageBox.Show(this, SR.GetString("SAVE_CHANGES_MESSAGE"), SR.GetString("SAVE_CHANGES_TITLE"),
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
                return false;
            if (result == DialogResult.Yes)
            {
                Save();
                if (closeAfterSave)
                    Close();
            }
            return true;
        }



        #endregion

        #region InitializeComponent

        private static void AddItems(UltraComboEditor combo, params string[] items)
        {
            foreach (string item in items)
                combo.Items.Add(item, item);
        }

        private static void Place(Control parent, Control control, int x, int y, int width)
        {
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
        }

        private void AddTab(string key, string text, UltraTabPageControl page)
        {
            UltraTab tab = new UltraTab();
            tab.Key = key;
            tab.Text = text;
            tab.TabPage = page;
            this.ultraTabControl.Controls.Add(page);
            this.ultraTabControl.Tabs.Add(tab);
        }

        /// <summary>
        /// Creates the controls: the top panel with title, calendar, category, priority, status
        /// and percent complete; the tabs (start and due, reminder, details, related tasks,
        /// files, links); the toolbar with the editor's commands and the parent and preceding
        /// task menus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.controlCalendarComboDueDate = new ControlCalendarCombo();
            this.controlCalendarComboStartDate = new ControlCalendarCombo();
            this.controlChildTasks = new ControlChildTasks();
            this.controlCustomData = new ControlCustomData();
            this.controlEventActions = new ControlEventActions();
            this.controlFileList = new ControlFileList();
            this.controlItemLinks = new ControlItemLinks();
            this.controlPriorityCombo = new ControlPriorityCombo();
            this.controlTextEditorDescription = new ControlTextEditor();
            this.controlTimePickerDropDownDueTime = new ControlTimePickerDropDown();
            this.controlTimePickerDropDownStartTime = new ControlTimePickerDropDown();
            this.timerSelectTitle = new Timer(this.components);
            this.ultraCheckEditorFloat = new UltraCheckEditor();
            this.ultraCheckEditorRepeats = new UltraCheckEditor();
            this.ultraComboEditorCalendar = new UltraComboEditor();
            this.ultraComboEditorCategories = new UltraComboEditor();
            this.ultraComboEditorDue = new UltraComboEditor();
            this.ultraComboEditorEstimatedTimeToComplete = new UltraComboEditor();
            this.ultraComboEditorNextDueDate = new UltraComboEditor();
            this.ultraComboEditorRepeat = new UltraComboEditor();
            this.ultraComboEditorStart = new UltraComboEditor();
            this.ultraComboEditorStatus = new UltraComboEditor();
            this.ultraDesktopAlert = new UltraDesktopAlert(this.components);
            this.ultraGroupBoxChildTasks = new UltraGroupBox();
            this.ultraGroupBoxRepeat = new UltraGroupBox();
            this.ultraLabelCalendar = new UltraLabel();
            this.ultraLabelCategory = new UltraLabel();
            this.ultraLabelDue = new UltraLabel();
            this.ultraLabelEstimatedTimeToComplete = new UltraLabel();
            this.ultraLabelNextDueDate = new UltraLabel();
            this.ultraLabelParent = new UltraLabel();
            this.ultraLabelPercentComplete = new UltraLabel();
            this.ultraLabelPriority = new UltraLabel();
            this.ultraLabelStart = new UltraLabel();
            this.ultraLabelStatus = new UltraLabel();
            this.ultraLabelTask = new UltraLabel();
            this.ultraLabelWarning = new UltraLabel();
            this.ultraNumericEditorPercentComplete = new UltraNumericEditor();
            this.ultraNumericEditorRepeat = new UltraNumericEditor();
            this.ultraPanelTop = new UltraPanel();
            this.ultraTabControl = new UltraTabControl();
            this.ultraTabSharedControlsPage = new UltraTabSharedControlsPage();
            this.ultraTabPageControlStartDue = new UltraTabPageControl();
            this.ultraTabPageControlReminder = new UltraTabPageControl();
            this.ultraTabPageControlDetails = new UltraTabPageControl();
            this.ultraTabPageControlRelated = new UltraTabPageControl();
            this.ultraTabPageControlFiles = new UltraTabPageControl();
            this.ultraTabPageControlLinks = new UltraTabPageControl();
            this.ultraTextEditorParent = new UltraTextEditor();
            this.ultraTextEditorPrecedingTask = new UltraTextEditor();
            this.ultraTextEditorTitle = new UltraTextEditor();
            this.ultraToolTipManager = new UltraToolTipManager(this.components);
            this.ultraToolbarsManager = new UltraToolbarsManager();

            this.SuspendLayout();

            // Top panel
            this.ultraPanelTop.Dock = DockStyle.Top;
            this.ultraPanelTop.Height = 150;
            Control top = this.ultraPanelTop.ClientArea;
            Place(top, this.ultraLabelWarning, 8, 4, 600);
            this.ultraLabelWarning.Visible = false;
            this.ultraLabelTask.Text = "Task:";
            Place(top, this.ultraLabelTask, 8, 30, 80);
            Place(top, this.ultraTextEditorTitle, 92, 28, 520);
            this.ultraLabelCalendar.Text = "Calendar:";
            Place(top, this.ultraLabelCalendar, 8, 56, 80);
            Place(top, this.ultraComboEditorCalendar, 92, 54, 200);
            this.ultraLabelPriority.Text = "Priority:";
            Place(top, this.ultraLabelPriority, 306, 56, 80);
            Place(top, this.controlPriorityCombo, 390, 54, 222);
            this.ultraLabelCategory.Text = "Category:";
            Place(top, this.ultraLabelCategory, 8, 82, 80);
            Place(top, this.ultraComboEditorCategories, 92, 80, 520);
            this.ultraComboEditorCategories.ButtonsRight.Add("EditCategories");
            this.ultraLabelStatus.Text = "Status:";
            Place(top, this.ultraLabelStatus, 8, 108, 80);
            Place(top, this.ultraComboEditorStatus, 92, 106, 200);
            AddItems(this.ultraComboEditorStatus, "Not started", "In progress", "Waiting", "Deferred", "Completed");
            this.ultraComboEditorStatus.Value = "Not started";
            this.ultraLabelPercentComplete.Text = "% Complete:";
            Place(top, this.ultraLabelPercentComplete, 306, 108, 80);
            Place(top, this.ultraNumericEditorPercentComplete, 390, 106, 70);
            this.ultraNumericEditorPercentComplete.MinValue = 0;
            this.ultraNumericEditorPercentComplete.MaxValue = 100;
            this.ultraNumericEditorPercentComplete.Value = 0;
            Place(top, this.controlCustomData, 8, 134, 604);

            // Tabs
            this.ultraTabControl.Dock = DockStyle.Fill;
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage);
            this.AddTab("START_DUE", "Start/Due", this.ultraTabPageControlStartDue);
            this.AddTab("REMINDER", "Reminder", this.ultraTabPageControlReminder);
            this.AddTab("DETAILS", "Details", this.ultraTabPageControlDetails);
            this.AddTab("RELATED", "Related", this.ultraTabPageControlRelated);
            this.AddTab("FILES", "Files", this.ultraTabPageControlFiles);
            this.AddTab("LINKS", "Links", this.ultraTabPageControlLinks);

            // Start and due
            Control dates = this.ultraTabPageControlStartDue;
            this.ultraLabelStart.Text = "Start:";
            Place(dates, this.ultraLabelStart, 8, 12, 80);
            Place(dates, this.ultraComboEditorStart, 92, 10, 200);
            AddItems(this.ultraComboEditorStart, "No start date", "On date", "On date/time", "When first subtask starts", "When another task is completed");
            this.ultraComboEditorStart.Value = "No start date";
            Place(dates, this.controlCalendarComboStartDate, 300, 10, 140);
            Place(dates, this.controlTimePickerDropDownStartTime, 446, 10, 100);
            // Hidden as "No start date" and "No due date" above ask; a task loaded with those modes raises no change to hide them.
            this.controlCalendarComboStartDate.Visible = this.controlTimePickerDropDownStartTime.Visible = false;
            Place(dates, this.ultraTextEditorPrecedingTask, 300, 10, 246);
            this.ultraTextEditorPrecedingTask.Visible = false;
            this.ultraLabelDue.Text = "Due:";
            Place(dates, this.ultraLabelDue, 8, 40, 80);
            Place(dates, this.ultraComboEditorDue, 92, 38, 200);
            AddItems(this.ultraComboEditorDue, "No due date", "On date", "On date/time", "When last subtask is due");
            this.ultraComboEditorDue.Value = "No due date";
            Place(dates, this.controlCalendarComboDueDate, 300, 38, 140);
            Place(dates, this.controlTimePickerDropDownDueTime, 446, 38, 100);
            this.controlCalendarComboDueDate.Visible = this.controlTimePickerDropDownDueTime.Visible = false;
            this.ultraLabelEstimatedTimeToComplete.Text = "Estimated time:";
            Place(dates, this.ultraLabelEstimatedTimeToComplete, 8, 40, 80);
            Place(dates, this.ultraComboEditorEstimatedTimeToComplete, 92, 38, 200);
            AddItems(this.ultraComboEditorEstimatedTimeToComplete, "30 minutes", "1 hour", "2 hours", "4 hours", "1 day", "2 days", "1 week");
            this.ultraComboEditorEstimatedTimeToComplete.Text = "1 hour";
            this.ultraLabelEstimatedTimeToComplete.Visible = false;
            this.ultraComboEditorEstimatedTimeToComplete.Visible = false;
            this.ultraCheckEditorFloat.Text = "Floating (moves with today until done)";
            Place(dates, this.ultraCheckEditorFloat, 92, 66, 300);
            this.ultraGroupBoxRepeat.Text = "Repeat";
            this.ultraGroupBoxRepeat.SetBounds(8, 94, 600, 80);
            dates.Controls.Add(this.ultraGroupBoxRepeat);
            this.ultraCheckEditorRepeats.Text = "Repeats every";
            Place(this.ultraGroupBoxRepeat, this.ultraCheckEditorRepeats, 8, 22, 120);
            Place(this.ultraGroupBoxRepeat, this.ultraNumericEditorRepeat, 132, 20, 60);
            this.ultraNumericEditorRepeat.MinValue = 1;
            this.ultraNumericEditorRepeat.MaxValue = 999;
            this.ultraNumericEditorRepeat.Value = 1;
            Place(this.ultraGroupBoxRepeat, this.ultraComboEditorRepeat, 198, 20, 100);
            AddItems(this.ultraComboEditorRepeat, "days", "weeks", "months", "years");
            this.ultraComboEditorRepeat.Value = "weeks";
            this.ultraLabelNextDueDate.Text = "Next due date from:";
            Place(this.ultraGroupBoxRepeat, this.ultraLabelNextDueDate, 8, 50, 120);
            Place(this.ultraGroupBoxRepeat, this.ultraComboEditorNextDueDate, 132, 48, 200);
            this.ultraComboEditorNextDueDate.Items.Add("Previous completion date", "Previous completion date");
            this.ultraComboEditorNextDueDate.Items.Add("Previous due date", "Previous due date");
            this.ultraComboEditorNextDueDate.SelectedIndex = 0;
            foreach (Control repeat in new Control[] { this.ultraNumericEditorRepeat, this.ultraComboEditorRepeat, this.ultraLabelNextDueDate, this.ultraComboEditorNextDueDate })
                repeat.Enabled = false;

            // Reminder, details, related, files, links
            this.controlEventActions.Dock = DockStyle.Fill;
            this.ultraTabPageControlReminder.Controls.Add(this.controlEventActions);
            this.controlTextEditorDescription.Dock = DockStyle.Fill;
            this.ultraTabPageControlDetails.Controls.Add(this.controlTextEditorDescription);
            Control related = this.ultraTabPageControlRelated;
            this.ultraLabelParent.Text = "Parent task:";
            Place(related, this.ultraLabelParent, 8, 12, 80);
            Place(related, this.ultraTextEditorParent, 92, 10, 400);
            this.ultraTextEditorParent.ButtonsRight.Add("Open");
            this.ultraTextEditorParent.ButtonsRight.Add("Remove");
            this.ultraGroupBoxChildTasks.Text = "Subtasks";
            this.ultraGroupBoxChildTasks.SetBounds(8, 40, 600, 200);
            related.Controls.Add(this.ultraGroupBoxChildTasks);
            this.controlChildTasks.Dock = DockStyle.Fill;
            this.ultraGroupBoxChildTasks.Controls.Add(this.controlChildTasks);
            this.controlFileList.Dock = DockStyle.Fill;
            this.ultraTabPageControlFiles.Controls.Add(this.controlFileList);
            this.controlItemLinks.Dock = DockStyle.Fill;
            this.ultraTabPageControlLinks.Controls.Add(this.controlItemLinks);

            this.timerSelectTitle.Interval = 100;

            // Toolbar and the parent / preceding task menus
            this.ultraToolbarsManager.DockWithinContainer = this;
            UltraToolbar toolbar = new UltraToolbar("Main");
            List<ToolBase> tools = new List<ToolBase>();
            foreach (string key in new string[] { "Save and Close", "Save", "Delete", "Print", "Email", TOOL_LOCK, "Load From Defaults", "Save As Defaults", "Help", "Close" })
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedPropsInternal.Caption = key;
                tools.Add(tool);
            }
            this.ultraToolbarsManager.Tools.AddRange(tools.ToArray());
            toolbar.NonInheritedTools.AddRange(tools.ToArray());
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
            foreach (string menu in new string[] { "ContextMenuParentTask", "ContextMenuPrecedingTask" })
            {
                PopupMenuTool popup = new PopupMenuTool(menu);
                this.ultraToolbarsManager.Tools.Add(popup);
                string task = menu == "ContextMenuParentTask" ? "Parent Task" : "Preceding Task";
                foreach (string command in menu == "ContextMenuParentTask" ? new string[] { "Open", "Change", "Remove" } : new string[] { "Open", "Change" })
                {
                    ButtonTool item = new ButtonTool(command + " " + task);
                    item.SharedPropsInternal.Caption = command == "Change" ? "Change..." : command;
                    this.ultraToolbarsManager.Tools.Add(item);
                    popup.Tools.AddTool(item.Key);
                }
            }
            this._FormTask_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormTask_Toolbars_Dock_Area_Top.Name = "_FormTask_Toolbars_Dock_Area_Top";
            this._FormTask_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormTask_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;

            // Events
            this.controlTextEditorDescription.ValueChanged += new EventHandler(this.controlTextEditorDescription_ValueChanged);
            this.controlEventActions.RunProgramPreviewCommanded += new EventHandler(this.controlEventActions_RunProgramPreviewCommanded);
            this.controlEventActions.TextMessageSettingsCommanded += new EventHandler(this.controlEventActions_TextMessageSettingsCommanded);
            this.controlEventActions.VoiceMessageSettingsCommanded += new EventHandler(this.controlEventActions_VoiceMessageSettingsCommanded);
            this.controlEventActions.ActionEnableChanged += new EventHandler(this.controlEventActions_ActionEnableChanged);
            this.controlEventActions.DesktopAlertPreviewCommanded += new EventHandler(this.controlEventActions_DesktopAlertPreviewCommanded);
            this.controlEventActions.SendEmailCommanded += new EventHandler(this.controlEventActions_SendEmailCommanded);
            this.controlEventActions.EmailSettingsCommanded += new EventHandler(this.controlEventActions_EmailSettingsCommanded);
            this.controlEventActions.PopupReminderPreviewCommanded += new EventHandler(this.controlEventActions_PopupReminderPreviewCommanded);
            this.controlEventActions.SendTextMessageCommanded += new EventHandler(this.controlEventActions_SendTextMessageCommanded);
            this.controlEventActions.Changed += new EventHandler(this.controlEventActions_Changed);
            this.controlEventActions.SendEmailCancelled += new EventHandler(this.controlEventActions_SendEmailCancelled);
            this.controlEventActions.SendTextMessageCancelled += new EventHandler(this.controlEventActions_SendTextMessageCancelled);
            this.controlEventActions.VoiceReminderPreviewCommanded += new EventHandler(this.controlEventActions_VoiceReminderPreviewCommanded);
            this.controlEventActions.SendVoiceMessageCommanded += new EventHandler(this.controlEventActions_SendVoiceMessageCommanded);
            this.controlFileList.Changed += new EventHandler(this.controlFileList_Changed);
            this.controlItemLinks.LinksChanged += new EventHandler(this.controlItemLinks_LinksChanged);
            this.controlItemLinks.PrepareToLink += new EventHandler(this.controlItemLinks_PrepareToLink);
            this.ultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.controlCalendarComboStartDate.ValueChanged += new EventHandler(this.controlCalendarComboStartDate_ValueChanged);
            this.controlCalendarComboDueDate.ValueChanged += new EventHandler(this.controlCalendarComboDueDate_ValueChanged);
            this.ultraComboEditorCategories.ValueChanged += new EventHandler(this.ultraComboEditorCategories_ValueChanged);
            this.ultraComboEditorCategories.EditorButtonClick += new EditorButtonEventHandler(this.ultraComboEditorCategories_EditorButtonClick);
            this.ultraNumericEditorRepeat.ValueChanged += new EventHandler(this.ultraNumericEditorRepeat_ValueChanged);
            this.ultraCheckEditorRepeats.CheckedChanged += new EventHandler(this.ultraCheckEditorRepeats_CheckedChanged);
            this.ultraTextEditorTitle.ValueChanged += new EventHandler(this.ultraTextEditorTitle_ValueChanged);
            this.ultraTextEditorTitle.KeyDown += new KeyEventHandler(this.ultraTextEditorTitle_KeyDown);
            this.ultraComboEditorRepeat.ValueChanged += new EventHandler(this.ultraComboEditorRepeat_ValueChanged);
            this.ultraComboEditorNextDueDate.ValueChanged += new EventHandler(this.ultraComboEditorNextDueDate_ValueChanged);
            this.ultraCheckEditorFloat.CheckedChanged += new EventHandler(this.ultraCheckEditorFloat_CheckedChanged);
            this.controlPriorityCombo.Changed += new EventHandler(this.controlPriorityCombo_Changed);
            this.ultraDesktopAlert.DesktopAlertClosed += new DesktopAlertClosedHandler(this.ultraDesktopAlert_DesktopAlertClosed);
            this.ultraComboEditorCalendar.Validating += new CancelEventHandler(this.ultraComboEditorCalendar_Validating);
            this.ultraComboEditorCalendar.ValueChanged += new EventHandler(this.ultraComboEditorCalendar_ValueChanged);
            this.controlTimePickerDropDownDueTime.AfterExitEditMode += new EventHandler(this.controlTimePickerDropDownDueTime_AfterExitEditMode);
            this.controlTimePickerDropDownDueTime.AfterCloseUp += new EventHandler(this.controlTimePickerDropDownDueTime_AfterCloseUp);
            this.controlTimePickerDropDownStartTime.AfterExitEditMode += new EventHandler(this.controlTimePickerDropDownStartTime_AfterExitEditMode);
            this.controlTimePickerDropDownStartTime.AfterCloseUp += new EventHandler(this.controlTimePickerDropDownStartTime_AfterCloseUp);
            this.ultraTextEditorParent.BeforeEnterEditMode += new CancelEventHandler(this.ultraTextEditorParent_BeforeEnterEditMode);
            this.ultraTextEditorParent.MouseDown += new MouseEventHandler(this.ultraTextEditorParent_MouseDown);
            this.ultraTextEditorParent.ValueChanged += new EventHandler(this.ultraTextEditorParent_ValueChanged);
            this.ultraTextEditorParent.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditorParent_EditorButtonClick);
            this.ultraComboEditorStatus.ValueChanged += new EventHandler(this.ultraComboEditorStatus_ValueChanged);
            this.ultraNumericEditorPercentComplete.ValueChanged += new EventHandler(this.ultraNumericEditorPercentComplete_ValueChanged);
            this.ultraComboEditorStart.ValueChanged += new EventHandler(this.ultraComboEditorStart_ValueChanged);
            this.ultraComboEditorDue.ValueChanged += new EventHandler(this.ultraComboEditorDue_ValueChanged);
            this.ultraComboEditorEstimatedTimeToComplete.ValueChanged += new EventHandler(this.ultraComboEditorEstimatedTimeToComplete_ValueChanged);
            this.ultraComboEditorEstimatedTimeToComplete.Validating += new CancelEventHandler(this.ultraComboEditorEstimatedTimeToComplete_Validating);
            this.ultraTextEditorPrecedingTask.ValueChanged += new EventHandler(this.ultraTextEditorPrecedingTask_ValueChanged);
            this.ultraTextEditorPrecedingTask.MouseDown += new MouseEventHandler(this.ultraTextEditorPrecedingTask_MouseDown);
            this.ultraTextEditorPrecedingTask.BeforeEnterEditMode += new CancelEventHandler(this.ultraTextEditorPrecedingTask_BeforeEnterEditMode);
            this.controlChildTasks.AddChildCommanded += new EventHandler(this.controlChildTasks_AddChildCommanded);
            this.controlChildTasks.ChildTasksChanged += new EventHandler(this.controlChildTasks_ChildTasksChanged);
            this.controlCustomData.DataChanged += new EventHandler(this.controlCustomData_DataChanged);
            this.controlCustomData.Resize += new EventHandler(this.controlCustomData_Resize);
            this.timerSelectTitle.Tick += new EventHandler(this.timerSelectTitle_Tick);
            this.Load += new EventHandler(this.FormTask_Load);
            this.Shown += new EventHandler(this.FormTask_Shown);
            this.FormClosed += new FormClosedEventHandler(this.FormTask_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.FormTask_FormClosing);
            this.Resize += new EventHandler(this.FormTask_Resize);
            this.KeyDown += new KeyEventHandler(this.FormTask_KeyDown);

            // Form
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.ultraPanelTop);
            this.Controls.Add(this._FormTask_Toolbars_Dock_Area_Top);
            this.ultraPanelTop.Width = 740;
            this.ClientSize = new Size(740, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.Name = "FormTask";
            this.Text = "Task";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
