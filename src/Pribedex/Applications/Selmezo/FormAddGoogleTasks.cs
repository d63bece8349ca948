/*
 * Shows the task lists of a Google account and, for the one picked, a pane of sync and appearance
 * settings. The constructor builds the controls and then localizes their text. Load asks the
 * Google Tasks service for the account's task lists and adds each one to the explorer bar's single
 * group, keyed by list id. Shown activates the first item, and each change of active item refills
 * the right pane. The pane's button and last-sync label depend on whether the main form already
 * holds a calendar with that key, and the sync and appearance editors go back to their defaults.
 */
#region

using System.Threading.Tasks;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using System;
using System.Windows.Forms;
using UltraButton = Infragistics.Win.Misc.UltraButton;
using UltraGroupBox = Infragistics.Win.Misc.UltraGroupBox;
using UltraLabel = Infragistics.Win.Misc.UltraLabel;
using UltraPanel = Infragistics.Win.Misc.UltraPanel;
using Pribedex.Applications.Selmezo.Data;
using Appearance = Infragistics.Win.Appearance;
using Color = System.Drawing.Color;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Built on LocalizableForm; this class overrides its InitializeStrings hook and calls it from
    /// its own constructor.
    /// </summary>
    public class FormAddGoogleTasks : LocalizableForm
    {
        #region variables

        /// <summary>
        /// The explorer bar item whose settings the right pane currently shows; the item-changed
        /// handler writes it, and Shown writes it again for the first list.
        /// </summary>
        private UltraExplorerBarItem m_activeItem;
        private const string DIFFERENT_ACCOUNT = "Use a different account...";

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxAppearance;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorApplyDefaults;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSyncEvery;
        /// <summary>
        /// Its items carry the English strings "Manually", "Every hour" and "Every day" as
        /// DataValue; code assigns those values to Value, not the shown text.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorRefresh;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxSyncOptions;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLastSync;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxContent;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxCalendar;
        private Infragistics.Win.Misc.UltraButton ultraButtonAddSync;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// There is one editor per appearance tab, in tab order Overdue, Upcoming, Completed; their
        /// Appearance objects are replaced each time another list is picked.
        /// </summary>
        private ControlAppearanceProperties controlAppearancePropertiesOverdue;
        private ControlAppearanceProperties controlAppearancePropertiesUpcoming;
        private ControlAppearanceProperties controlAppearancePropertiesCompleted;
        private Panel panel2;

        #endregion

        #region constructors

        public FormAddGoogleTasks()
        {
            // Must come first: InitializeStrings indexes Tabs[0] to Tabs[2], Items[0] to Items[2]
            // and Groups[0], which exist only once InitializeComponent has run. Swapping the two
            // calls would fail on the first of those lookups.
            InitializeComponent();
            InitializeStrings();

            // The designer leaves the tab style at its default; setting it here after
            // InitializeComponent makes this style the one in effect.
            ultraTabControl1.Style = UltraTabControlStyle.VisualStudio;
        }

        #endregion

        #region methods

        protected override void InitializeStrings()
        {
            // Without a loaded string table the English designer texts stay in place, so the form
            // still opens with readable labels.
            if (SR.IsInitialized)
            {
                ultraGroupBoxAppearance.Text = SR.GetString("TASK_CALENDAR_APPEARANCE");
                // The tab indexes follow the AddRange order in InitializeComponent, so 0, 1 and 2
                // are Overdue, Upcoming and Completed; reordering the tabs there means changing
                // these indexes too.
                ultraTabControl1.Tabs[0].Text = SR.GetString("OVERDUE");
                ultraTabControl1.Tabs[1].Text = SR.GetString("UPCOMING");
                ultraTabControl1.Tabs[2].Text = SR.GetString("COMPLETED");

                ultraCheckEditorApplyDefaults.Text = SR.GetString("APPLY_TASK_DEFAULTS_TO_NEW_TASKS_SYNCED_FROM_GOOGLE_CALENDAR");
                ultraButtonHelp.Text = SR.GetString("HELP");
                ultraButtonClose.Text = SR.GetString("CLOSE");
                ultraLabelSyncEvery.Text = SR.GetString("SYNC_FREQUENCY_LABEL");
                // Only DisplayText is localized; DataValue keeps the English values, which is what
                // the "Every hour" assignment in the active-item handler matches against.
                ultraComboEditorRefresh.Items[0].DisplayText = SR.GetString("MANUALLY");
                ultraComboEditorRefresh.Items[1].DisplayText = SR.GetString("EVERY_HOUR");
                ultraComboEditorRefresh.Items[2].DisplayText = SR.GetString("EVERY_DAY");
                ultraGroupBoxSyncOptions.Text = SR.GetString("SYNC_OPTIONS");

                // Groups[0] is the only group the designer adds, and InitializeCalendarList fills
                // this same group with task lists.
                ultraExplorerBar.Groups[0].Text = SR.GetString("MY_GOOGLE_TASK_LISTS");
                ultraGroupBoxCalendar.Text = SR.GetString("MY_CALENDAR");
                ultraButtonAddSync.Text = SR.GetString("ADD_TASK_CALENDAR");
                Text = SR.GetString("ADD_GOOGLE_TASKS");
            }
        }

        /// <summary>
        /// Lists the task lists of the signed-in account (key: the list id); without a sign-in
        /// this throws and Load shows the error.
        /// </summary>
        private async System.Threading.Tasks.Task InitializeCalendarList()
        {
            var credential = await ClientCredentials.GetCredentialAsync();
            if (credential == null)
                throw new InvalidOperationException(SR.GetString("UNABLE_TO_CONNECT_TO_GOOGLE_CALENDAR"));
            // A new TasksService is built on every call, with the credential set as its HTTP
            // client initializer so each request it sends carries that authorization.
            var service = new Google.Apis.Tasks.v1.TasksService(new Google.Apis.Services.BaseClientService.Initializer { HttpClientInitializer = credential, ApplicationName = "SelmeZo" });
            var taskLists = await service.Tasklists.List().ExecuteAsync();
            // This runs after two awaits. Load started it on the UI thread, so the WinForms
            // synchronization context resumes it there, which lets the explorer bar be changed
            // directly. Clearing first makes a repeated call rebuild the group instead of adding
            // the lists again.
            ultraExplorerBar.Groups[0].Items.Clear();
            // Items may be null in the response; then the group stays empty and Shown finds no
            // item to activate. Otherwise each list becomes an item whose key is its id, which the
            // item handler later reads back as the calendar id, and whose text is its title; the
            // designer sets the bar to sort items.
            if (taskLists.Items != null)
                foreach (var taskList in taskLists.Items)
                    ultraExplorerBar.Groups[0].Items.Add(taskList.Id, taskList.Title);
        }

        /// <summary>
        /// An async void handler: exceptions must be caught here because nothing awaits this
        /// method, and an uncaught one would reach the message loop.
        /// </summary>
        private async void FormAddGoogleTasks_Load(object sender, EventArgs e)
        {
            try
            {
                // Cursor.Current is set back to the default in finally, so an exception from the
                // awaited step cannot leave the wait cursor showing.
                Cursor.Current = Cursors.WaitCursor;
                // If the await throws, the combo keeps its designer Left of 126. If the label
                // keeps its designer x of 12 and width of 85, the combo is moved to 12 + 85 + 4 =
                // 101.
                await InitializeCalendarList();
                // The combo is placed after the label has its final text, because the label
                // autosizes and a translated caption can be wider than the designer layout allowed
                // for.
                ultraComboEditorRefresh.Left = ultraLabelSyncEvery.Right + 4;
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when the form is first displayed, and selects a list without a click from the user.
        /// </summary>
        private void FormAddGoogleTasks_Shown(object sender, EventArgs e)
        {
            try
            {
                // The list can be empty, so items are only activated when the first group has at
                // least one entry; otherwise the calendar pane stays hidden as set in the
                // designer.
                if (ultraExplorerBar.Groups.Count > 0 && ultraExplorerBar.Groups[0].Items.Count > 0)
                {
                    // The bar gets focus first so that the keyboard actions that follow act on it.
                    ActiveControl = ultraExplorerBar;
                    ultraExplorerBar.PerformAction(UltraExplorerBarAction.MoveDown);
                    ultraExplorerBar.PerformAction(UltraExplorerBarAction.Activate);
                    // The handler is called directly with the first item, so the right pane fills
                    // even if the Activate action above raised no ActiveItemChanged event.
                    ultraExplorerBar_ActiveItemChanged(sender, new ItemEventArgs(ultraExplorerBar.Groups[0].Items[0]));
                    m_activeItem = ultraExplorerBar.Groups[0].Items[0];
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Reads the item's Text as the pane heading and its Key as the id used to look the list up
        /// among the main form's calendars.
        /// </summary>
        private void ultraExplorerBar_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            try
            {
                if (e.Item != null)
                {
                    m_activeItem = e.Item;

                    // The pane is shown as soon as there is an item, since the designer starts it
                    // hidden.
                    ultraGroupBoxCalendar.Visible = true;

                    var calendarName = e.Item.Text;
                    var calendarId = e.Item.Key;

                    ultraGroupBoxCalendar.Text = calendarName;
                    // A list already known to the main form by this key switches the button to a
                    // sync action and shows the last-sync label; otherwise it offers to add the
                    // list.
                    if (Utilities.GetCalendar(Utilities.MainForm.CalendarInfo, calendarId) != null)
                    {
                        ultraButtonAddSync.Text = SR.GetString("SYNC_NOW");
                        ultraLabelLastSync.Visible = true;
                        ultraLabelLastSync.Text = "";
                    }
                    else
                    {
                        ultraButtonAddSync.Text = SR.GetString("ADD_TASK_CALENDAR");

                        ultraLabelLastSync.Visible = false;
                    }

                    // Every item change resets the sync options and all three appearances to
                    // defaults, so edits made for one list are not carried over when another is
                    // picked.
                    ultraComboEditorRefresh.Value = "Every hour";
                    // Checked is reset to true, matching the state the designer gives the box.
                    ultraCheckEditorApplyDefaults.Checked = true;

                    // Overdue tasks default to bold red on white, upcoming to black and completed
                    // to dark grey; the two equal back colours give a flat fill.
                    var pastDueSettings = new Data.AppearanceData();

                    pastDueSettings = new Data.AppearanceData();
                    pastDueSettings.BackColorArgb1 = Color.White.ToArgb();
                    pastDueSettings.BackColorArgb2 = Color.White.ToArgb();
                    pastDueSettings.BackGradientStyle = 1;
                    pastDueSettings.Bold = true;
                    pastDueSettings.FontColorArgb = Color.Red.ToArgb();

                    var todaySettings = new Data.AppearanceData();
                    todaySettings = new Data.AppearanceData();
                    todaySettings.BackColorArgb1 = Color.White.ToArgb();
                    todaySettings.BackColorArgb2 = Color.White.ToArgb();
                    todaySettings.BackGradientStyle = 1;
                    todaySettings.FontColorArgb = Color.Black.ToArgb();

                    var defaultSettings = new Data.AppearanceData();
                    defaultSettings = new Data.AppearanceData();
                    defaultSettings.BackColorArgb1 = Color.White.ToArgb();
                    defaultSettings.BackColorArgb2 = Color.White.ToArgb();
                    defaultSettings.BackGradientStyle = 1;
                    defaultSettings.FontColorArgb = Color.DarkGray.ToArgb();

                    // The variable names differ from the tabs. defaultSettings (dark grey) goes to
                    // Completed, todaySettings (black) to Upcoming and pastDueSettings (bold red)
                    // to Overdue, each converted by Utilities.AppearanceFromAppearanceSettings.
                    controlAppearancePropertiesCompleted.Appearance = Utilities.AppearanceFromAppearanceSettings(defaultSettings);
                    controlAppearancePropertiesUpcoming.Appearance = Utilities.AppearanceFromAppearanceSettings(todaySettings);
                    controlAppearancePropertiesOverdue.Appearance = Utilities.AppearanceFromAppearanceSettings(pastDueSettings);
                }
                else
                {
                    // A null item means nothing is selected, so the whole settings pane is hidden
                    // rather than left showing the previous list.
                    ultraGroupBoxCalendar.Visible = false;
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help page with this form as owner; F1 in the key handler reaches the
                // same call.
                Utilities.ShowHelp(this, "addgoogletasks.html");
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        private void ultraButtonAddSync_Click(object sender, EventArgs e)
        {
        }

        private void FormAddGoogleTasks_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so F1 and Escape reach the form even while a child control has
                // focus.
                if (e.KeyCode == Keys.F1)
                {
                    // A null EventArgs is passed, so the help handler must not read its e
                    // argument.
                    ultraButtonHelp_Click(sender, null);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // On a form shown with ShowDialog, Close leaves DialogResult as Cancel,
                    // whereas the Close button is set to OK.
                    Close();
                }
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Handlers are detached before the components are released; the empty catch keeps a
        /// failure there from stopping the rest of disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ultraButtonHelp.Click -= ultraButtonHelp_Click;
                ultraExplorerBar.ActiveItemChanged -= ultraExplorerBar_ActiveItemChanged;
                ultraButtonAddSync.Click -= ultraButtonAddSync_Click;
                Load -= FormAddGoogleTasks_Load;
                Shown -= FormAddGoogleTasks_Shown;
                KeyDown -= FormAddGoogleTasks_KeyDown;
            }
            catch
            {
            }

            // InitializeComponent never assigns components, so it stays null, and this check keeps
            // Dispose from calling through it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base form always gets to release its
            // own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree. Layout is suspended and BeginInit is called on the controls
        /// that support it before their properties are set; EndInit and ResumeLayout at the end let
        /// everything lay out once. The designer also makes the add button the AcceptButton, so
        /// Enter clicks it. It hides the calendar pane until an item is chosen, sorts the explorer
        /// items, and places the two inactive tab pages off-screen at -10000.
        /// </summary>
        private void InitializeComponent()
        {
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            Appearance appearance16 = new Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            Appearance appearance17 = new Appearance();
            Appearance appearance21 = new Appearance();
            Appearance appearance1 = new Appearance();
            ultraTabPageControl1 = new UltraTabPageControl();
            this.controlAppearancePropertiesOverdue = new ControlAppearanceProperties();
            ultraTabPageControl2 = new UltraTabPageControl();
            this.controlAppearancePropertiesUpcoming = new ControlAppearanceProperties();
            ultraTabPageControl3 = new UltraTabPageControl();
            this.controlAppearancePropertiesCompleted = new ControlAppearanceProperties();
            this.ultraGroupBoxAppearance = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraCheckEditorApplyDefaults = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBoxBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelSyncEvery = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorRefresh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBoxSyncOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelLastSync = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraGroupBoxContent = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxCalendar = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonAddSync = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            ultraTabPageControl1.SuspendLayout();
            ultraTabPageControl2.SuspendLayout();
            ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAppearance)).BeginInit();
            this.ultraGroupBoxAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorApplyDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).BeginInit();
            this.ultraGroupBoxBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSyncOptions)).BeginInit();
            this.ultraGroupBoxSyncOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxContent)).BeginInit();
            this.ultraGroupBoxContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).BeginInit();
            this.ultraGroupBoxCalendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(this.controlAppearancePropertiesOverdue);
            ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(468, 139);
            // 
            // controlAppearancePropertiesOverdue
            // 
            this.controlAppearancePropertiesOverdue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.AlphaLevel = ((short)(255));
            appearance6.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 8F;
            this.controlAppearancePropertiesOverdue.Appearance = appearance6;
            this.controlAppearancePropertiesOverdue.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearancePropertiesOverdue.Location = new System.Drawing.Point(11, 15);
            this.controlAppearancePropertiesOverdue.MinimumSize = new System.Drawing.Size(385, 77);
            this.controlAppearancePropertiesOverdue.Name = "controlAppearancePropertiesOverdue";
            this.controlAppearancePropertiesOverdue.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.controlAppearancePropertiesOverdue.Size = new System.Drawing.Size(454, 118);
            this.controlAppearancePropertiesOverdue.TabIndex = 1;
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(this.controlAppearancePropertiesUpcoming);
            ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new System.Drawing.Size(477, 139);
            // 
            // controlAppearancePropertiesUpcoming
            // 
            this.controlAppearancePropertiesUpcoming.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.AlphaLevel = ((short)(255));
            appearance7.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance7.FontData.Name = "Arial";
            appearance7.FontData.SizeInPoints = 8F;
            this.controlAppearancePropertiesUpcoming.Appearance = appearance7;
            this.controlAppearancePropertiesUpcoming.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearancePropertiesUpcoming.Location = new System.Drawing.Point(11, 15);
            this.controlAppearancePropertiesUpcoming.MinimumSize = new System.Drawing.Size(385, 77);
            this.controlAppearancePropertiesUpcoming.Name = "controlAppearancePropertiesUpcoming";
            this.controlAppearancePropertiesUpcoming.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.controlAppearancePropertiesUpcoming.Size = new System.Drawing.Size(463, 121);
            this.controlAppearancePropertiesUpcoming.TabIndex = 1;
            // 
            // ultraTabPageControl3
            // 
            ultraTabPageControl3.Controls.Add(this.controlAppearancePropertiesCompleted);
            ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl3.Name = "ultraTabPageControl3";
            ultraTabPageControl3.Size = new System.Drawing.Size(477, 139);
            // 
            // controlAppearancePropertiesCompleted
            // 
            this.controlAppearancePropertiesCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.AlphaLevel = ((short)(255));
            appearance8.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 8F;
            this.controlAppearancePropertiesCompleted.Appearance = appearance8;
            this.controlAppearancePropertiesCompleted.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearancePropertiesCompleted.Location = new System.Drawing.Point(11, 15);
            this.controlAppearancePropertiesCompleted.MinimumSize = new System.Drawing.Size(385, 77);
            this.controlAppearancePropertiesCompleted.Name = "controlAppearancePropertiesCompleted";
            this.controlAppearancePropertiesCompleted.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.controlAppearancePropertiesCompleted.Size = new System.Drawing.Size(463, 121);
            this.controlAppearancePropertiesCompleted.TabIndex = 1;
            // 
            // ultraGroupBoxAppearance
            // 
            this.ultraGroupBoxAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxAppearance.Controls.Add(this.ultraTabControl1);
            this.ultraGroupBoxAppearance.Controls.Add(this.panel2);
            this.ultraGroupBoxAppearance.Location = new System.Drawing.Point(6, 172);
            this.ultraGroupBoxAppearance.Name = "ultraGroupBoxAppearance";
            this.ultraGroupBoxAppearance.Size = new System.Drawing.Size(487, 184);
            this.ultraGroupBoxAppearance.TabIndex = 3;
            this.ultraGroupBoxAppearance.Text = "Task Calendar Appearance";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 16);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(472, 165);
            this.ultraTabControl1.TabIndex = 1;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "Overdue";
            ultraTab2.TabPage = ultraTabPageControl2;
            ultraTab2.Text = "Upcoming";
            ultraTab3.TabPage = ultraTabPageControl3;
            ultraTab3.Text = "Completed";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(468, 139);
            // 
            // ultraCheckEditorApplyDefaults
            // 
            this.ultraCheckEditorApplyDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.TextVAlignAsString = "Top";
            this.ultraCheckEditorApplyDefaults.Appearance = appearance14;
            this.ultraCheckEditorApplyDefaults.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorApplyDefaults.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorApplyDefaults.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ultraCheckEditorApplyDefaults.Checked = true;
            this.ultraCheckEditorApplyDefaults.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorApplyDefaults.Location = new System.Drawing.Point(15, 50);
            this.ultraCheckEditorApplyDefaults.Name = "ultraCheckEditorApplyDefaults";
            this.ultraCheckEditorApplyDefaults.Size = new System.Drawing.Size(466, 32);
            this.ultraCheckEditorApplyDefaults.TabIndex = 5;
            this.ultraCheckEditorApplyDefaults.Text = "Apply task &defaults to new tasks synced from Google Calendar";
            this.ultraCheckEditorApplyDefaults.UseMnemonics = true;
            // 
            // ultraGroupBoxBottom
            // 
            this.ultraGroupBoxBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2007Ribbon;
            this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxBottom.Location = new System.Drawing.Point(0, 372);
            this.ultraGroupBoxBottom.Name = "ultraGroupBoxBottom";
            this.ultraGroupBoxBottom.Size = new System.Drawing.Size(756, 48);
            this.ultraGroupBoxBottom.TabIndex = 2;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 10);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonClose.Location = new System.Drawing.Point(659, 10);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 1;
            this.ultraButtonClose.Text = "Close";
            // 
            // ultraLabelSyncEvery
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextHAlignAsString = "Right";
            this.ultraLabelSyncEvery.Appearance = appearance15;
            this.ultraLabelSyncEvery.AutoSize = true;
            this.ultraLabelSyncEvery.Location = new System.Drawing.Point(12, 27);
            this.ultraLabelSyncEvery.Name = "ultraLabelSyncEvery";
            this.ultraLabelSyncEvery.Size = new System.Drawing.Size(85, 14);
            this.ultraLabelSyncEvery.TabIndex = 0;
            this.ultraLabelSyncEvery.Text = "Sync &frequency:";
            // 
            // ultraComboEditorRefresh
            // 
            this.ultraComboEditorRefresh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ultraComboEditorRefresh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "Manually";
            valueListItem2.DataValue = "Every hour";
            valueListItem3.DataValue = "Every day";
            this.ultraComboEditorRefresh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraComboEditorRefresh.Location = new System.Drawing.Point(126, 23);
            this.ultraComboEditorRefresh.MaxDropDownItems = 16;
            this.ultraComboEditorRefresh.Name = "ultraComboEditorRefresh";
            this.ultraComboEditorRefresh.Size = new System.Drawing.Size(164, 21);
            this.ultraComboEditorRefresh.TabIndex = 1;
            this.ultraComboEditorRefresh.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraGroupBoxSyncOptions
            // 
            this.ultraGroupBoxSyncOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraCheckEditorApplyDefaults);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraLabelSyncEvery);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraComboEditorRefresh);
            this.ultraGroupBoxSyncOptions.Location = new System.Drawing.Point(6, 84);
            this.ultraGroupBoxSyncOptions.Name = "ultraGroupBoxSyncOptions";
            this.ultraGroupBoxSyncOptions.Size = new System.Drawing.Size(487, 82);
            this.ultraGroupBoxSyncOptions.TabIndex = 2;
            this.ultraGroupBoxSyncOptions.Text = "Sync Options";
            // 
            // ultraLabelLastSync
            // 
            this.ultraLabelLastSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance16.TextVAlignAsString = "Top";
            this.ultraLabelLastSync.Appearance = appearance16;
            this.ultraLabelLastSync.Location = new System.Drawing.Point(189, 31);
            this.ultraLabelLastSync.Name = "ultraLabelLastSync";
            this.ultraLabelLastSync.Size = new System.Drawing.Size(304, 59);
            this.ultraLabelLastSync.TabIndex = 1;
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2007Ribbon;
            this.ultraGroupBoxMain.Controls.Add(this.panel1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(756, 372);
            this.ultraGroupBoxMain.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(754, 371);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ultraExplorerBar);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Panel2.Controls.Add(this.ultraGroupBoxContent);
            this.splitContainer.Size = new System.Drawing.Size(754, 371);
            this.splitContainer.SplitterDistance = 243;
            this.splitContainer.TabIndex = 0;
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar.ColumnSpacing = 0;
            this.ultraExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Expanded = false;
            ultraExplorerBarGroup1.Text = "My Google Task Lists";
            this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.GroupSettings.ItemSort = Infragistics.Win.UltraWinExplorerBar.ItemSortType.Sorted;
            this.ultraExplorerBar.GroupSpacing = 0;
            this.ultraExplorerBar.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disabled;
            this.ultraExplorerBar.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disabled;
            this.ultraExplorerBar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance17.Image = "calendar_faded.png";
            this.ultraExplorerBar.ItemSettings.AppearancesSmall.Appearance = appearance17;
            this.ultraExplorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.FilledSingleColumn;
            this.ultraExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar.Margins.Bottom = 4;
            this.ultraExplorerBar.Margins.Left = 4;
            this.ultraExplorerBar.Margins.Right = 4;
            this.ultraExplorerBar.Margins.Top = 12;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.Size = new System.Drawing.Size(239, 367);
            this.ultraExplorerBar.TabIndex = 0;
            this.ultraExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.ListView;
            this.ultraExplorerBar.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ultraExplorerBar_ActiveItemChanged);
            // 
            // ultraGroupBoxContent
            // 
            this.ultraGroupBoxContent.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2007Ribbon;
            this.ultraGroupBoxContent.Controls.Add(this.ultraGroupBoxCalendar);
            this.ultraGroupBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxContent.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxContent.Name = "ultraGroupBoxContent";
            this.ultraGroupBoxContent.Size = new System.Drawing.Size(503, 367);
            this.ultraGroupBoxContent.TabIndex = 0;
            // 
            // ultraGroupBoxCalendar
            // 
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraGroupBoxAppearance);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraGroupBoxSyncOptions);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraButtonAddSync);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraLabelLastSync);
            this.ultraGroupBoxCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance21.FontData.SizeInPoints = 12F;
            this.ultraGroupBoxCalendar.HeaderAppearance = appearance21;
            this.ultraGroupBoxCalendar.Location = new System.Drawing.Point(1, 0);
            this.ultraGroupBoxCalendar.Name = "ultraGroupBoxCalendar";
            this.ultraGroupBoxCalendar.Size = new System.Drawing.Size(501, 366);
            this.ultraGroupBoxCalendar.TabIndex = 0;
            this.ultraGroupBoxCalendar.Text = "My Calendar";
            this.ultraGroupBoxCalendar.Visible = false;
            // 
            // ultraButtonAddSync
            // 
            appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.google_tasks;
            this.ultraButtonAddSync.Appearance = appearance1;
            this.ultraButtonAddSync.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonAddSync.Location = new System.Drawing.Point(6, 31);
            this.ultraButtonAddSync.Name = "ultraButtonAddSync";
            this.ultraButtonAddSync.Size = new System.Drawing.Size(177, 33);
            this.ultraButtonAddSync.TabIndex = 0;
            this.ultraButtonAddSync.Text = "&Add Task Calendar";
            this.ultraButtonAddSync.Click += new System.EventHandler(this.ultraButtonAddSync_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(9, 165);
            this.panel2.TabIndex = 20;
            // 
            // FormAddGoogleTasks
            // 
            this.AcceptButton = this.ultraButtonAddSync;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 420);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Controls.Add(this.ultraGroupBoxBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(772, 458);
            this.Name = "FormAddGoogleTasks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Add Google Tasks";
            this.Load += new System.EventHandler(this.FormAddGoogleTasks_Load);
            this.Shown += new System.EventHandler(this.FormAddGoogleTasks_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddGoogleTasks_KeyDown);
            ultraTabPageControl1.ResumeLayout(false);
            ultraTabPageControl2.ResumeLayout(false);
            ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAppearance)).EndInit();
            this.ultraGroupBoxAppearance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorApplyDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).EndInit();
            this.ultraGroupBoxBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSyncOptions)).EndInit();
            this.ultraGroupBoxSyncOptions.ResumeLayout(false);
            this.ultraGroupBoxSyncOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxContent)).EndInit();
            this.ultraGroupBoxContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).EndInit();
            this.ultraGroupBoxCalendar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
