/*
 * Builds an Infragistics panel with a mailbox picker and a calendar tree on the left, and sync and
 * appearance options on the right. The constructor creates the controls, applies localised
 * strings, fills the mailbox list from the Exchange settings of existing calendar owners, and adds
 * the two root tree nodes. SetCurrentMailbox selects a mailbox by its display text, or inserts it
 * at the top if it is not listed. The Load handler then stretches and realigns controls to fit the
 * translated text. m_processEvents is shared state that controls whether AfterExpand selects the
 * node that was expanded, and Dispose detaches the handlers that InitializeComponent wired.
 */
using System;
using System.Text;
using System.Drawing;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Shared;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Panel for picking an Exchange mailbox and one of its calendar folders, then setting sync and
    /// appearance options before adding the calendar.
    /// </summary>
    public class ControlAddExchangeCalendar : LocalizableControl
    {

        #region Constants

        /// <summary>
        /// Keys of the two root nodes. The constructor passes them to Nodes.Add, so they identify
        /// the roots in the tree.
        /// </summary>
        private const string NODE_MY_CALENDARS = "SELMEZO_MY_CALENDARS";
        private const string NODE_PUBLIC_CALENDARS = "SELMEZO_PUBLIC_CALENDARS";

        /// <summary>
        /// Image keys bound to imageList indexes 0 to 3 by SetKeyName in InitializeComponent. The
        /// constructor looks up the two folder images by these keys.
        /// </summary>
        private const string IMAGE_CALENDAR = "CALENDAR";
        private const string IMAGE_PUBLIC_CALENDAR = "PUBLIC_CALENDAR";
        private const string IMAGE_FOLDER = "FOLDER";
        private const string IMAGE_PUBLIC_FOLDER = "PUBLIC_FOLDER";

        /// <summary>
        /// Used as the DataValue of the extra combo entry both in InitializeComponent and in
        /// PopulateAccountList. Only the display text is localised.
        /// </summary>
        private const string OTHER_MAILBOX = "Other mailbox...";

        #endregion

        #region Event Related Methods

        /// <summary>
        /// Returns the displayed text, not the item's data value. For the other-mailbox entry this
        /// is the localised text, not OTHER_MAILBOX.
        /// </summary>
        public string GetCurrentMailbox()
        {
            return ultraComboEditorMailbox.Text;
        }

        /// <summary>
        /// The body has no await, so the returned task is already complete when the caller gets it.
        /// </summary>
        public async System.Threading.Tasks.Task SetCurrentMailbox(string value)
        {
            // An empty name leaves the current selection alone. A null value throws here.
            if (value.Length > 0)
            {
                bool mailboxSet = false;

                // Matching is an exact, case-sensitive comparison on DisplayText, and the first
                // match wins. For example, with items "a@x" and the other-mailbox entry, "a@x"
                // selects item 0. "b@x" is not found, so it is inserted to give "b@x", "a@x",
                // other-mailbox.
                foreach (ValueListItem item in ultraComboEditorMailbox.Items)
                {
                    if (item.DisplayText == value)
                    {
                        ultraComboEditorMailbox.SelectedItem = item;
                        mailboxSet = true;
                        break;
                    }
                }

                if (!mailboxSet)
                {
                    // The mailbox is not in the list yet, so it is inserted at the top and
                    // selected. Selecting it changes the combo value, which raises the
                    // ValueChanged handler wired in InitializeComponent.
                    ultraComboEditorMailbox.Items.Insert(0, value, value);
                    // The inserted item uses the same string as both its data value and its
                    // display text, like the items from PopulateAccountList.
                    ultraComboEditorMailbox.SelectedIndex = 0;
                }                    
            }            
        }

        #endregion

        #region Member Variables

        private System.Collections.Generic.List<UltraTreeNode> m_populatedNodes = new System.Collections.Generic.List<UltraTreeNode>();
        private System.Collections.Generic.Dictionary<string, AppearanceBase> m_calendarAppearances = new System.Collections.Generic.Dictionary<string, AppearanceBase>();
        /// <summary>
        /// Read by ultraTree_AfterExpand. It starts true, so expanding a node by hand also selects
        /// it.
        /// </summary>
        private bool m_processEvents = true;

        #endregion

        #region Constructor        

        public ControlAddExchangeCalendar() : base()
		{
			InitializeComponent();
            // Order matters here. InitializeComponent must create the controls before strings are
            // set. PopulateAccountList then replaces the designer's mailbox items.
            InitializeStrings();
            PopulateAccountList();

            // The root nodes are found by these keys. "My Calendars" is added first, so it is
            // Nodes[0], which is the node Cleanup starts from.
            UltraTreeNode myCalendarsNode = ultraTree.Nodes.Add(NODE_MY_CALENDARS, SR.GetString("MY_CALENDARS"));
            // The public root title is a fixed English string and does not come from SR, unlike
            // the My Calendars title.
            UltraTreeNode publicCalendarsNode = ultraTree.Nodes.Add(NODE_PUBLIC_CALENDARS, "Public Calendars");

            // Each root gets one left image looked up by key. If a key here does not match the
            // name set by SetKeyName, ImageList returns null for that lookup.
            myCalendarsNode.LeftImages.Add(imageList.Images[IMAGE_FOLDER]);
            publicCalendarsNode.LeftImages.Add(imageList.Images[IMAGE_PUBLIC_FOLDER]);
        }

        #endregion

        #region String Initialization

        /// <summary>
        /// Runs once from the constructor. When SR is not initialised, the designer's English texts
        /// stay and the sync-direction combo is left with no items.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                // Clearing first lets this run again without duplicating the direction items.
                ultraComboEditorSyncDirection.Items.Clear();
                ultraComboEditorSyncDirection.Items.Add(ExchangeSyncSettings.SyncDirectionType.OneWay, SR.GetString("ONE_WAY_EXCHANGE_TO_SELMEZO"));
                ultraComboEditorSyncDirection.Items.Add(ExchangeSyncSettings.SyncDirectionType.TwoWay, SR.GetString("TWO_WAY"));
                // Index 1 is TwoWay because of the order the items are added in above. Reordering
                // the items changes the default direction.
                ultraComboEditorSyncDirection.SelectedIndex = 1;

                ultraLabelMailboxName.Text = SR.GetString("MAILBOX_NAME_LABEL");
                // Blanks the calendar group header, which replaces the designer's "My Calendar"
                // text.
                ultraGroupBoxCalendar.Text = "";
                ultraGroupBoxAppearance.Text = SR.GetString("CALENDAR_APPEARANCE");
                ultraGroupBoxSyncOptions.Text = SR.GetString("SYNC_OPTIONS");
                ultraLabelSyncDirection.Text = SR.GetString("SYNC_DIRECTION_LABEL");
                ultraButtonAddSync.Text = SR.GetString("ADD_CALENDAR");
                ultraLabelInstructions.Text = SR.GetString("ADD_EXCHANGE_CALENDAR_INSTRUCTIONS");
                ultraCheckEditorIncludeContacts.Text = SR.GetString("INCLUDE_CONTACT_DATA_WHEN_SYNCING_MEETING_REQUESTS");
                ultraCheckEditorIncludeReminders.Text = SR.GetString("INCLUDE_REMINDERS");
            }
        }

        #endregion

        #region Account Population

        /// <summary>
        /// When Utilities.CalendarInfo is null, nothing here runs and the designer's single
        /// OTHER_MAILBOX item is left in the combo.
        /// </summary>
        private void PopulateAccountList()
        {
            if (Utilities.CalendarInfo != null)
            {
                ultraComboEditorMailbox.Items.Clear();

                foreach (Owner owner in Utilities.CalendarInfo.Owners)
                {                    
                    // Disposed owners, and owners whose Tag is not SerializableCalendarData, are
                    // skipped. Only the others can be turned into CalendarData.
                    if (!owner.Disposed && owner.Tag is SerializableCalendarData)
                    {
                        // For example, owners A and B that both sync mailbox "m@x" produce one
                        // item. An owner with an empty mailbox name adds nothing.
                        CalendarData calendarData = Utilities.GetCalendarData(owner);

                        // Empty names are skipped. IsItemInList stops a mailbox shared by several
                        // calendars from being listed twice. The first mailbox found becomes the
                        // combo text.
                        if (calendarData.ExchangeSync != null && calendarData.ExchangeSync.MailboxName.Length > 0 && !ultraComboEditorMailbox.IsItemInList(calendarData.ExchangeSync.MailboxName))
                        {                            
                            // The data value and the display text are the same mailbox name.
                            ultraComboEditorMailbox.Items.Add(calendarData.ExchangeSync.MailboxName, calendarData.ExchangeSync.MailboxName);

                            if (ultraComboEditorMailbox.Text.Length == 0)
                                ultraComboEditorMailbox.Text = calendarData.ExchangeSync.MailboxName;
                        }
                    }
                }

                // The "other mailbox" entry is always added last, after every known mailbox. Its
                // data value is the constant OTHER_MAILBOX, so handlers can recognise it whatever
                // language the display text is in. The Clear above removes the designer-added
                // copy, so only this one remains.
                ultraComboEditorMailbox.Items.Add(OTHER_MAILBOX, SR.GetString(                    
                    "OTHER_MAILBOX"                    
                    ));

            }
        }

        #endregion

        #region Node Population

        private void Cleanup()
        {
            // Only the first root is walked, so the public calendars subtree is not visited.
            CleanupNode(ultraTree.Nodes[0]);            
        }

        /// <summary>
        /// Visits every descendant depth-first, children before returning to the parent.
        /// </summary>
        private void CleanupNode(UltraTreeNode node)
        {
            foreach (UltraTreeNode childNode in node.Nodes)
            {
                CleanupNode(childNode);
            }
        }

        private async System.Threading.Tasks.Task PopulateSelectedNode()
        {
        }

        #endregion

        #region Event Handlers
        

        private async void ultraComboEditorMailbox_ValueChanged(object sender, EventArgs e)
        {
        }     

        private async void ultraTree_AfterSelect(object sender, SelectEventArgs e)
        {
        }

        /// <summary>
        /// Any exception thrown while setting Selected, including one from the selection handlers,
        /// is shown through ErrorHandler and does not propagate.
        /// </summary>
        void ultraTree_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {                
                // Expanding a node also selects it, so AfterSelect runs for it. Clearing
                // m_processEvents stops this while nodes are expanded programmatically.
                if (m_processEvents)
                    e.TreeNode.Selected = true;
            }
            catch (Exception exc) { ErrorHandler.DisplayError(exc); }
        }

        private void ultraTree_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
        }

        private void controlAppearanceProperties_AppearanceChanged(object sender, EventArgs e)
        {
        }

        
        private void ultraButtonAddSync_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Resizing

        /// <summary>
        /// Runs on the Load event, after InitializeStrings has set the translated text, so the
        /// AutoSize label widths already match the translation.
        /// </summary>
        private void ControlAddExchangeCalendar_Load(object sender, EventArgs e)
        {
            try
            {
                // Stretches the mailbox combo to the left panel's width, leaving a 6px right
                // margin. For example, a 250px panel with the combo at left 9 gives 250 - 9 - 6 =
                // 235px.
                ultraComboEditorMailbox.Width = splitContainer.Panel1.Width - ultraComboEditorMailbox.Left - 6;

                // The direction combo sits 4px right of its label, so a longer translated label
                // pushes it right. The two check boxes line up with it.
                ultraComboEditorSyncDirection.Left = ultraLabelSyncDirection.Right + 4;
                // For example, a direction label at left 12 with width 78 has Right 90. The combo
                // then moves to 94, and both check boxes move from 96 to 94.
                ultraCheckEditorIncludeContacts.Left = ultraComboEditorSyncDirection.Left;
                ultraCheckEditorIncludeReminders.Left = ultraComboEditorSyncDirection.Left;
            }
            catch (Exception exc) { ErrorHandler.DisplayError(exc); }
        }

       
        #endregion

        #region Dispose
        /// <summary>
        /// Each removal builds a new delegate. Removal matches on target and method, so this
        /// detaches the handlers added in InitializeComponent. The Load handler is not detached.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            // Handlers are detached before disposal. The empty catch lets disposal carry on even
            // if a control is already gone.
            try
            {
                ultraTree.AfterExpand -= new AfterNodeChangedEventHandler(this.ultraTree_AfterExpand);
                ultraTree.AfterSelect -= new AfterNodeSelectEventHandler(ultraTree_AfterSelect);
                ultraTree.BeforeSelect -= new BeforeNodeSelectEventHandler(ultraTree_BeforeSelect);
                
                ultraComboEditorMailbox.ValueChanged -= new EventHandler(ultraComboEditorMailbox_ValueChanged);
                
                ultraButtonAddSync.Click -= new EventHandler(ultraButtonAddSync_Click);
                controlAppearanceProperties.AppearanceChanged -= new EventHandler(controlAppearanceProperties_AppearanceChanged);
            }
            catch { }

            // The components container is disposed only on the explicit dispose path (disposing
            // true). That disposes imageList along with it.
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #endregion

        #region Component Factory Generated Code
        /// <summary>
        /// Container that owns imageList. It is created first in InitializeComponent and disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private UltraComboEditor ultraComboEditorMailbox;
        private UltraLabel ultraLabelMailboxName;
        private UltraGroupBox ultraGroupBoxContent;
        private UltraGroupBox ultraGroupBoxCalendar;
        private UltraGroupBox ultraGroupBoxAppearance;
        private UltraGroupBox ultraGroupBoxSyncOptions;
        private UltraComboEditor ultraComboEditorSyncDirection;
        private UltraLabel ultraLabelSyncDirection;
        private UltraButton ultraButtonAddSync;
        private UltraLabel ultraLabelLastSync;
        private System.Windows.Forms.ImageList imageList;
        private UltraTree ultraTree;
        private ControlAppearanceProperties controlAppearanceProperties;
        private UltraLabel ultraLabelInstructions;
        private System.Windows.Forms.Panel panelAddCalendar;
        private UltraCheckEditor ultraCheckEditorIncludeContacts;
        private UltraCheckEditor ultraCheckEditorIncludeReminders;
        
        /// <summary>
        /// Creates and arranges every child control between Suspend and Resume calls, and wires the
        /// tree, combo, button, appearance and Load events. panelAddCalendar starts hidden, so only
        /// the instructions label shows at first in the calendar group. The imageList key order set
        /// here must stay in step with the lookups in the constructor.
        /// </summary>
        private void InitializeComponent()
		{
            
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlAddExchangeCalendar));
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraComboEditorMailbox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelMailboxName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxContent = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxCalendar = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelAddCalendar = new System.Windows.Forms.Panel();
            this.ultraButtonAddSync = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelLastSync = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxAppearance = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlAppearanceProperties = new ControlAppearanceProperties();
            this.ultraGroupBoxSyncOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorIncludeContacts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorSyncDirection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelSyncDirection = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInstructions = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditorIncludeReminders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorMailbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxContent)).BeginInit();
            this.ultraGroupBoxContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).BeginInit();
            this.ultraGroupBoxCalendar.SuspendLayout();
            this.panelAddCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAppearance)).BeginInit();
            this.ultraGroupBoxAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSyncOptions)).BeginInit();
            this.ultraGroupBoxSyncOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSyncDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeReminders)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, IMAGE_FOLDER);
            this.imageList.Images.SetKeyName(1, IMAGE_PUBLIC_FOLDER);
            this.imageList.Images.SetKeyName(2, IMAGE_CALENDAR);
            this.imageList.Images.SetKeyName(3, IMAGE_PUBLIC_CALENDAR);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 386);
            this.panel1.TabIndex = 1;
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
            this.splitContainer.Panel1.Controls.Add(this.ultraTree);
            this.splitContainer.Panel1.Controls.Add(this.ultraComboEditorMailbox);
            this.splitContainer.Panel1.Controls.Add(this.ultraLabelMailboxName);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Panel2.Controls.Add(this.ultraGroupBoxContent);
            this.splitContainer.Size = new System.Drawing.Size(742, 386);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
            // 
            // ultraTree
            // 
            this.ultraTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraTree.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.Office2007;
            this.ultraTree.Location = new System.Drawing.Point(9, 53);
            this.ultraTree.Name = "ultraTree";
            treeOverride.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            treeOverride.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.ultraTree.Override = treeOverride;
            this.ultraTree.Size = new System.Drawing.Size(234, 326);
            this.ultraTree.TabIndex = 2;
            this.ultraTree.AfterExpand += new AfterNodeChangedEventHandler(ultraTree_AfterExpand);
            this.ultraTree.AfterSelect += new AfterNodeSelectEventHandler(ultraTree_AfterSelect);
            this.ultraTree.BeforeSelect += new BeforeNodeSelectEventHandler(ultraTree_BeforeSelect);
            // 
            // ultraComboEditorMailbox
            // 
            this.ultraComboEditorMailbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorMailbox.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorMailbox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = OTHER_MAILBOX;
            this.ultraComboEditorMailbox.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.ultraComboEditorMailbox.Location = new System.Drawing.Point(9, 26);
            this.ultraComboEditorMailbox.MaxDropDownItems = 16;
            this.ultraComboEditorMailbox.Name = "ultraComboEditorMailbox";
            this.ultraComboEditorMailbox.Size = new System.Drawing.Size(234, 21);
            this.ultraComboEditorMailbox.TabIndex = 1;
            this.ultraComboEditorMailbox.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorMailbox.ValueChanged += new EventHandler(ultraComboEditorMailbox_ValueChanged);
            // 
            // ultraLabelMailboxName
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelMailboxName.Appearance = appearance3;
            this.ultraLabelMailboxName.AutoSize = true;
            this.ultraLabelMailboxName.Location = new System.Drawing.Point(9, 10);
            this.ultraLabelMailboxName.Name = "ultraLabelMailboxName";
            this.ultraLabelMailboxName.Size = new System.Drawing.Size(78, 14);
            this.ultraLabelMailboxName.TabIndex = 0;
            this.ultraLabelMailboxName.Text = "Mailbox name:";
            // 
            // ultraGroupBoxContent
            // 
            this.ultraGroupBoxContent.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxContent.Controls.Add(this.ultraGroupBoxCalendar);
            this.ultraGroupBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxContent.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxContent.Name = "ultraGroupBoxContent";
            this.ultraGroupBoxContent.Size = new System.Drawing.Size(484, 382);
            this.ultraGroupBoxContent.TabIndex = 0;
            // 
            // ultraGroupBoxCalendar
            // 
            this.ultraGroupBoxCalendar.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxCalendar.Controls.Add(this.panelAddCalendar);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraLabelInstructions);
            this.ultraGroupBoxCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance77.FontData.SizeInPoints = 12F;
            this.ultraGroupBoxCalendar.HeaderAppearance = appearance77;
            this.ultraGroupBoxCalendar.Location = new System.Drawing.Point(1, 0);
            this.ultraGroupBoxCalendar.Name = "ultraGroupBoxCalendar";
            this.ultraGroupBoxCalendar.Size = new System.Drawing.Size(482, 381);
            this.ultraGroupBoxCalendar.TabIndex = 0;
            this.ultraGroupBoxCalendar.Text = "My Calendar";
            // 
            // panelAddCalendar
            // 
            this.panelAddCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAddCalendar.Controls.Add(this.ultraButtonAddSync);
            this.panelAddCalendar.Controls.Add(this.ultraLabelLastSync);
            this.panelAddCalendar.Controls.Add(this.ultraGroupBoxAppearance);
            this.panelAddCalendar.Controls.Add(this.ultraGroupBoxSyncOptions);
            this.panelAddCalendar.Location = new System.Drawing.Point(15, 26);
            this.panelAddCalendar.Name = "panelAddCalendar";
            this.panelAddCalendar.Size = new System.Drawing.Size(468, 355);
            this.panelAddCalendar.TabIndex = 0;
            this.panelAddCalendar.Visible = false;
            // 
            // ultraButtonAddSync
            // 
            appearance23.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.add_calendar;
            this.ultraButtonAddSync.Appearance = appearance23;
            this.ultraButtonAddSync.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonAddSync.Location = new System.Drawing.Point(3, 3);
            this.ultraButtonAddSync.Name = "ultraButtonAddSync";
            this.ultraButtonAddSync.Size = new System.Drawing.Size(177, 34);
            this.ultraButtonAddSync.TabIndex = 0;
            this.ultraButtonAddSync.Text = "&Add Calendar";
            this.ultraButtonAddSync.Click += new System.EventHandler(this.ultraButtonAddSync_Click);
            // 
            // ultraLabelLastSync
            // 
            this.ultraLabelLastSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance84.BackColor = System.Drawing.Color.Transparent;
            appearance84.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance84.TextVAlignAsString = "Middle";
            this.ultraLabelLastSync.Appearance = appearance84;
            this.ultraLabelLastSync.Location = new System.Drawing.Point(184, 2);
            this.ultraLabelLastSync.Name = "ultraLabelLastSync";
            this.ultraLabelLastSync.Size = new System.Drawing.Size(276, 28);
            this.ultraLabelLastSync.TabIndex = 1;
            // 
            // ultraGroupBoxAppearance
            // 
            this.ultraGroupBoxAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxAppearance.Controls.Add(this.controlAppearanceProperties);
            this.ultraGroupBoxAppearance.Location = new System.Drawing.Point(2, 158);
            this.ultraGroupBoxAppearance.Name = "ultraGroupBoxAppearance";
            this.ultraGroupBoxAppearance.Size = new System.Drawing.Size(462, 163);
            this.ultraGroupBoxAppearance.TabIndex = 3;
            this.ultraGroupBoxAppearance.Text = "Calendar Appearance";
            // 
            // controlAppearanceProperties
            // 
            this.controlAppearanceProperties.Appearance = null;
            this.controlAppearanceProperties.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearanceProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlAppearanceProperties.Location = new System.Drawing.Point(3, 16);
            this.controlAppearanceProperties.Margin = new System.Windows.Forms.Padding(4);
            this.controlAppearanceProperties.MinimumSize = new System.Drawing.Size(420, 77);
            this.controlAppearanceProperties.Name = "controlAppearanceProperties";
            this.controlAppearanceProperties.Padding = new System.Windows.Forms.Padding(6, 12, 0, 0);
            this.controlAppearanceProperties.Size = new System.Drawing.Size(456, 144);
            this.controlAppearanceProperties.TabIndex = 0;
            this.controlAppearanceProperties.AppearanceChanged += new System.EventHandler(this.controlAppearanceProperties_AppearanceChanged);
            // 
            // ultraGroupBoxSyncOptions
            // 
            this.ultraGroupBoxSyncOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraCheckEditorIncludeReminders);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraCheckEditorIncludeContacts);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraComboEditorSyncDirection);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraLabelSyncDirection);
            this.ultraGroupBoxSyncOptions.Location = new System.Drawing.Point(1, 43);
            this.ultraGroupBoxSyncOptions.Name = "ultraGroupBoxSyncOptions";
            this.ultraGroupBoxSyncOptions.Size = new System.Drawing.Size(462, 109);
            this.ultraGroupBoxSyncOptions.TabIndex = 2;
            this.ultraGroupBoxSyncOptions.Text = "Sync Options";
            // 
            // ultraCheckEditorIncludeContacts
            // 
            appearance74.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeContacts.Appearance = appearance74;
            this.ultraCheckEditorIncludeContacts.AutoSize = true;
            this.ultraCheckEditorIncludeContacts.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeContacts.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeContacts.Checked = true;
            this.ultraCheckEditorIncludeContacts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorIncludeContacts.Location = new System.Drawing.Point(96, 54);
            this.ultraCheckEditorIncludeContacts.Name = "ultraCheckEditorIncludeContacts";
            this.ultraCheckEditorIncludeContacts.Size = new System.Drawing.Size(284, 17);
            this.ultraCheckEditorIncludeContacts.TabIndex = 2;
            this.ultraCheckEditorIncludeContacts.Text = "Include contact data when syncing meeting requests";
            // 
            // ultraComboEditorSyncDirection
            // 
            this.ultraComboEditorSyncDirection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorSyncDirection.Location = new System.Drawing.Point(96, 27);
            this.ultraComboEditorSyncDirection.MaxDropDownItems = 16;
            this.ultraComboEditorSyncDirection.Name = "ultraComboEditorSyncDirection";
            this.ultraComboEditorSyncDirection.Size = new System.Drawing.Size(224, 21);
            this.ultraComboEditorSyncDirection.TabIndex = 1;
            this.ultraComboEditorSyncDirection.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabelSyncDirection
            // 
            appearance75.BackColor = System.Drawing.Color.Transparent;
            appearance75.TextHAlignAsString = "Right";
            this.ultraLabelSyncDirection.Appearance = appearance75;
            this.ultraLabelSyncDirection.AutoSize = true;
            this.ultraLabelSyncDirection.Location = new System.Drawing.Point(12, 31);
            this.ultraLabelSyncDirection.Name = "ultraLabelSyncDirection";
            this.ultraLabelSyncDirection.Size = new System.Drawing.Size(78, 14);
            this.ultraLabelSyncDirection.TabIndex = 0;
            this.ultraLabelSyncDirection.Text = "Sync &direction:";
            // 
            // ultraLabelInstructions
            // 
            this.ultraLabelInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelInstructions.Location = new System.Drawing.Point(15, 36);
            this.ultraLabelInstructions.Name = "ultraLabelInstructions";
            this.ultraLabelInstructions.Size = new System.Drawing.Size(463, 38);
            this.ultraLabelInstructions.TabIndex = 1;
            this.ultraLabelInstructions.Text = "To add a calendar from Microsoft Exchange, click the calendar\'s name and then cli" +
    "ck the \'Add Calendar\' button.";
            // 
            // ultraCheckEditorIncludeReminders
            // 
            appearance97.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeReminders.Appearance = appearance97;
            this.ultraCheckEditorIncludeReminders.AutoSize = true;
            this.ultraCheckEditorIncludeReminders.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeReminders.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeReminders.Checked = true;
            this.ultraCheckEditorIncludeReminders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorIncludeReminders.Location = new System.Drawing.Point(96, 77);
            this.ultraCheckEditorIncludeReminders.Name = "ultraCheckEditorIncludeReminders";
            this.ultraCheckEditorIncludeReminders.Size = new System.Drawing.Size(111, 17);
            this.ultraCheckEditorIncludeReminders.TabIndex = 3;
            this.ultraCheckEditorIncludeReminders.Text = "Include reminders";
            // 
            // ControlAddExchangeCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "ControlAddExchangeCalendar";
            this.Size = new System.Drawing.Size(742, 386);
            this.Load += new System.EventHandler(this.ControlAddExchangeCalendar_Load);
            this.panel1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorMailbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxContent)).EndInit();
            this.ultraGroupBoxContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).EndInit();
            this.ultraGroupBoxCalendar.ResumeLayout(false);
            this.panelAddCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAppearance)).EndInit();
            this.ultraGroupBoxAppearance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSyncOptions)).EndInit();
            this.ultraGroupBoxSyncOptions.ResumeLayout(false);
            this.ultraGroupBoxSyncOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSyncDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeReminders)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
