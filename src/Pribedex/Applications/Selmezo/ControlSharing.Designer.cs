namespace Pribedex.Applications.Selmezo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    public class ControlSharing : LocalizableControl
    {
        private Infragistics.Win.UltraWinSchedule.Owner m_calendar;
        private bool m_initialized = false;  // Don't initialize if already called Initialize() once before.

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxSharing;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSharingTip;
        private Infragistics.Win.Misc.UltraLabel ultraLabelShareUserID;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorPermissionLevel;
        private ControlGrid ultraGridSharing;
        private Infragistics.Win.Misc.UltraButton ultraButtonAdd;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorSharing;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceSharing;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private System.Windows.Forms.Panel ControlSharing_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalendarProperties_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalendarProperties_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalendarProperties_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCalendarProperties_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorWhoCanDelete;
        private Infragistics.Win.Misc.UltraLabel ultraLabelItemDeletion;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxOtherSettings;
        public Infragistics.Win.UltraWinSchedule.Owner Calendar
        {
            get
            {
                return this.m_calendar;
            }

            set
            {
                this.m_calendar = value;
            }
        }

        public ControlSharing()
        {
            this.InitializeComponent();
            this.InitializeStrings();

            this.ultraGridSharing.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;

        }

        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.ultraGridSharing.DisplayLayout.Bands[0].Columns["User ID"].Header.Caption = SR.GetString("USER_ID");
                this.ultraGridSharing.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = SR.GetString("NAME");
                this.ultraGridSharing.DisplayLayout.Bands[0].Columns["Permission Level"].Header.Caption = SR.GetString("PERMISSION_LEVEL");

                this.ultraToolbarsManager.Tools["No Access"].SharedProps.Caption = SR.GetString("NO_ACCESS");
                this.ultraToolbarsManager.Tools["Reader"].SharedProps.Caption = SR.GetString("READER");
                this.ultraToolbarsManager.Tools["Contributor"].SharedProps.Caption = SR.GetString("CONTRIBUTOR");
                this.ultraToolbarsManager.Tools["Remove"].SharedProps.Caption = SR.GetString("REMOVE");

                this.ultraComboEditorPermissionLevel.Items[0].DisplayText = SR.GetString("NO_ACCESS");
                this.ultraComboEditorPermissionLevel.Items[1].DisplayText = SR.GetString("READER");
                this.ultraComboEditorPermissionLevel.Items[2].DisplayText = SR.GetString("CONTRIBUTOR");

                this.ultraGroupBoxSharing.Text = SR.GetString("CHOOSE_PEOPLE_TO_SHARE_WITH");
                this.ultraLabelSharingTip.Text = SR.GetString("USE_EVERYONE_TO_CONTROL_DEFAULT_PERMISSIONS");
                this.ultraLabelShareUserID.Text = SR.GetString("USER_ID_LABEL");
                this.ultraButtonAdd.Text = SR.GetString("ADD");

                this.ultraGroupBoxOtherSettings.Text = SR.GetString("OTHER_SETTINGS");
                this.ultraLabelItemDeletion.Text = SR.GetString("WHO_CAN_DELETE_ITEMS_LABEL");

                this.ultraComboEditorWhoCanDelete.Items[0].DisplayText = SR.GetString("CALENDAR_OWNER_ME_ONLY");
                this.ultraComboEditorWhoCanDelete.Items[1].DisplayText = SR.GetString("CALENDAR_OWNER_OR_THE_ITEM_CREATOR");
                this.ultraComboEditorWhoCanDelete.Items[2].DisplayText = SR.GetString("CALENDAR_OWNER_OR_ANY_CONTRIBUTOR");
            }
        }

        public void Initialize()
        {
            if (!m_initialized)
            {
                this.ultraComboEditorSharing.Items.Clear();

                Database db = Database.Instance;
                List<SharedUser> allSharedUsers = db.GetAllUsers();

                Pribedex.Applications.Selmezo.Data.SharedCalendarSettings settings = db.GetCalendarSharingSettings(this.m_calendar);

                this.ultraDataSourceSharing.Rows.Clear();

                // Flag to track whether anyone has set an 'Everyone' default permission, either No Access or
                // Contributor, so we won't "overwrite" it as a limited default permission of Reader.
                bool allFound = false;

                if (settings != null)
                {
                    foreach (string s in settings.Contributors)
                    {
                        UltraDataRow row = this.ultraDataSourceSharing.Rows.Add();
                        string ID = s.Trim();
                        if (ID == "(Everyone)")
                        {
                            allFound = true;
                            row.SetCellValue("User ID", new LocalizableValue("(Everyone)", "(" + SR.GetString("EVERYONE") + ")"));
                            row.SetCellValue("Name", SR.GetString("DEFAULT_PERMISSIONS_FOR_ALL_USERS"));

                        }
                        else
                        {
                            row.SetCellValue("User ID", ID);
                        }
                        row.SetCellValue("Permission Level", "Contributor");

                        foreach (SharedUser su in allSharedUsers)
                        {
                            if (su.UserId.ToLower() == ID.ToLower())
                            {
                                row.SetCellValue("Name", su.Name);
                            }
                        }
                    }

                    foreach (string s in settings.Readers)
                    {
                        UltraDataRow row = this.ultraDataSourceSharing.Rows.Add();
                        string ID = s.Trim();
                        if (ID == "(Everyone)")
                        {
                            allFound = true;
                            row.SetCellValue("User ID", new LocalizableValue("(Everyone)", "(" + SR.GetString("EVERYONE") + ")"));
                            row.SetCellValue("Name", SR.GetString("DEFAULT_PERMISSIONS_FOR_ALL_USERS"));

                        }
                        else
                        {
                            row.SetCellValue("User ID", ID);
                        }
                        row.SetCellValue("Permission Level", "Reader");
                        foreach (SharedUser su in allSharedUsers)
                        {
                            if (su.UserId.ToLower() == ID.ToLower())
                            {
                                row.SetCellValue("Name", su.Name);
                            }
                        }
                    }

                    foreach (string s in settings.NoAccess)
                    {
                        UltraDataRow row = this.ultraDataSourceSharing.Rows.Add();
                        string ID = s.Trim();
                        if (ID == "(Everyone)")
                        {
                            allFound = true;
                            row.SetCellValue("User ID", new LocalizableValue("(Everyone)", "(" + SR.GetString("EVERYONE") + ")"));
                            row.SetCellValue("Name", SR.GetString("DEFAULT_PERMISSIONS_FOR_ALL_USERS"));

                        }
                        else
                        {
                            row.SetCellValue("User ID", ID);
                        }
                        row.SetCellValue("Permission Level", "No Access");
                        foreach (SharedUser su in allSharedUsers)
                        {
                            if (su.UserId.ToLower() == ID.ToLower())
                            {
                                row.SetCellValue("Name", su.Name);
                            }
                        }
                    }

                }

                if (!allFound)
                {
                    UltraDataRow row = this.ultraDataSourceSharing.Rows.Add();
                    row.SetCellValue("User ID", new LocalizableValue("(Everyone)", "(" + SR.GetString("EVERYONE") + ")"));
                    row.SetCellValue("Name", SR.GetString("DEFAULT_PERMISSIONS_FOR_ALL_USERS"));
                    row.SetCellValue("Permission Level", "Reader");
                }

                foreach (SharedUser su in allSharedUsers)
                {
                    string userId = su.UserId;
                    if (userId != "(Everyone)" && userId.ToLower() != ProgramSettings.DatabaseUsername && userId != "Users") // Hide the special 'Users' ID Access as well
                    {
                        string display = userId;
                        if (!string.IsNullOrEmpty(su.Name))
                        {
                            display += " (" + su.Name.Trim() + ")";
                        }
                        this.ultraComboEditorSharing.Items.Add(userId, display);
                    }
                }

                //
                // Other settings
                //
                
                if (settings != null)
                {
                    switch (settings.AllowItemDeletionBy)
                    {
                        case Pribedex.Applications.Selmezo.Data.SharedCalendarSettings.AllowItemDeletionType.OwnerOnly:
                            this.ultraComboEditorWhoCanDelete.SelectedIndex = 0;
                            break;

                        case Pribedex.Applications.Selmezo.Data.SharedCalendarSettings.AllowItemDeletionType.OwnerOrCreator:
                            this.ultraComboEditorWhoCanDelete.SelectedIndex = 1;
                            break;

                        case Pribedex.Applications.Selmezo.Data.SharedCalendarSettings.AllowItemDeletionType.OwnerOrContributor:
                            this.ultraComboEditorWhoCanDelete.SelectedIndex = 2;
                            break;

                        default:
                            break;
                    }
                }
                else
                {   // Empty calendar settings defaults to 'Owner or contributor'
                    this.ultraComboEditorWhoCanDelete.SelectedIndex = (int)Pribedex.Applications.Selmezo.Data.SharedCalendarSettings.AllowItemDeletionType.OwnerOrContributor;
                }

                m_initialized = true;
            }

        }

        public Pribedex.Applications.Selmezo.Data.SharedCalendarSettings UpdateSharingSettings()
        {
            return null;

        }

        private void ultraComboEditorSharing_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)   // If He hits return from the sharing user ID combo, simulate add user button click
                {
                    this.ultraButtonAdd_Click(sender, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraComboEditorSharing_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.ultraButtonAdd.Enabled = this.ultraComboEditorSharing.Value != null;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Adds the chosen (or typed) user ID to the list as a reader, once.
        /// </summary>
        private void ultraButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string userId = (this.ultraComboEditorSharing.Value != null ? this.ultraComboEditorSharing.Value.ToString() : this.ultraComboEditorSharing.Text).Trim();
                if (userId.Length == 0)
                {
                    return;
                }

                foreach (UltraDataRow existing in this.ultraDataSourceSharing.Rows)
                {
                    if (existing.GetCellValue("User ID").ToString().ToLower() == userId.ToLower())
                    {
                        return;
                    }
                }

                // The drop-down shows "user ID (name)".
                string name = "";
                Infragistics.Win.ValueListItem item = this.ultraComboEditorSharing.SelectedItem;
                if (item != null && item.DisplayText.StartsWith(userId + " ("))
                {
                    name = item.DisplayText.Substring(userId.Length + 2).TrimEnd(')');
                }

                UltraDataRow row = this.ultraDataSourceSharing.Rows.Add();
                row.SetCellValue("User ID", userId);
                row.SetCellValue("Name", name);
                row.SetCellValue("Permission Level", "Reader");

                this.ultraComboEditorSharing.Value = null;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridSharing_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                e.DisplayPromptMsg = false;

                object value = e.Rows[0].GetCellValue("User ID");
                string userID = e.Rows[0].GetCellValue("User ID").ToString();
                if (value is LocalizableValue)
                {
                    userID = ((LocalizableValue)value).EnglishValue;
                }

                if (userID == "(Everyone)")
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGridSharing_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                if (Control.MouseButtons == System.Windows.Forms.MouseButtons.Right)
                {
                    this.ultraToolbarsManager.ShowPopup("ContextMenuSharing");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        private void ultraGridSharing_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                ultraGridSharing.DisplayLayout.Bands[0].Columns["Permission Level"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                ultraGridSharing.DisplayLayout.Bands[0].Columns["Permission Level"].EditorComponent = ultraComboEditorPermissionLevel;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                if (this.ultraGridSharing.ActiveRow != null)
                {
                    switch (e.Tool.Key)
                    {
                        case "No Access":
                        case "Reader":
                        case "Contributor":
                            this.ultraGridSharing.ActiveRow.Cells["Permission Level"].Value = e.Tool.Key;
                            break;

                        case "Remove":
                            if (this.ultraGridSharing.ActiveRow != null)
                            {
                                string removeUserId = this.ultraGridSharing.ActiveRow.GetCellValue("User ID").ToString();
                                this.ultraGridSharing.PerformAction(UltraGridAction.DeleteRows);

                                // Also, remove the row from our local data source...
                                foreach (UltraDataRow row in this.ultraDataSourceSharing.Rows)
                                {
                                    string userId = row.GetCellValue("User ID").ToString();
                                    if (removeUserId == userId)
                                    {
                                        this.ultraDataSourceSharing.Rows.Remove(row);      // Get rid of row item from local data table
                                        return;
                                    }
                                }
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            try
            {
                if (this.ultraGridSharing.ActiveRow != null)
                {

                    object value = this.ultraGridSharing.ActiveRow.GetCellValue("User ID");
                    string userID = this.ultraGridSharing.ActiveRow.GetCellValue("User ID").ToString();
                    if (value is LocalizableValue)
                    {
                        userID = ((LocalizableValue)value).EnglishValue;
                    }

                    string permissionLevel = this.ultraGridSharing.ActiveRow.GetCellValue("Permission Level").ToString();

                    this.ultraToolbarsManager.Tools["Remove"].SharedProps.Enabled = userID != "(Everyone)";

                    StateButtonTool noAccTool = (StateButtonTool)this.ultraToolbarsManager.Tools["No Access"];
                    StateButtonTool readTool = (StateButtonTool)this.ultraToolbarsManager.Tools["Reader"];
                    StateButtonTool contribTool = (StateButtonTool)this.ultraToolbarsManager.Tools["Contributor"];

                    switch (permissionLevel)
                    {
                        case "No Access":
                            noAccTool.Checked = true;
                            break;
                        case "Reader":
                            readTool.Checked = true;
                            break;
                        case "Contributor":
                            contribTool.Checked = true;
                            break;

                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                ultraGridSharing.ClickCell -= new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGridSharing_ClickCell);
                ultraGridSharing.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGridSharing_BeforeRowsDeleted);
                ultraGridSharing.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridSharing_InitializeLayout);

                ultraButtonAdd.Click -= new EventHandler(this.ultraButtonAdd_Click);
                ultraComboEditorSharing.ValueChanged -= new EventHandler(this.ultraComboEditorSharing_ValueChanged);
                ultraComboEditorSharing.KeyDown -= new KeyEventHandler(this.ultraComboEditorSharing_KeyDown);

                ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
                ultraToolbarsManager.BeforeToolDropdown -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            }
            catch
            {
                // Nothing
            }


            if (disposing && (components != null))
			{
                components.Dispose();
			}

			base.Dispose(disposing);
		}

        
        // Override to allow strings to be translated
        private class LocalizableValue
        {
            public string EnglishValue
            {
                get;
                set;
            }
            public string TranslatedValue
            {
                get;
                set;
            }


            public override string ToString()
            {
                return this.TranslatedValue;
            }

            public LocalizableValue(string englishValue, string translatedValue)
            {
                this.EnglishValue = englishValue;
                this.TranslatedValue = translatedValue;
            }
        }        
        #region Designer generated code

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("User ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Permission Level");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("User ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Permission Level");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("Permission");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuSharing");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("No Access", "Permission");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Reader", "Permission");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Contributor", "Permission");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Reader", "Permission");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Contributor", "Permission");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("No Access", "Permission");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraComboEditorPermissionLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBoxSharing = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelSharingTip = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelShareUserID = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGridSharing = new ControlGrid();
            this.ultraDataSourceSharing = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraComboEditorSharing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCalendarProperties_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalendarProperties_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalendarProperties_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ControlSharing_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGroupBoxOtherSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraComboEditorWhoCanDelete = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelItemDeletion = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPermissionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSharing)).BeginInit();
            this.ultraGroupBoxSharing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSharing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.ControlSharing_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxOtherSettings)).BeginInit();
            this.ultraGroupBoxOtherSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWhoCanDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorPermissionLevel
            // 
            this.ultraComboEditorPermissionLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "No Access";
            valueListItem2.DataValue = "Reader";
            valueListItem3.DataValue = "Contributor";
            this.ultraComboEditorPermissionLevel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraComboEditorPermissionLevel.Location = new System.Drawing.Point(299, 125);
            this.ultraComboEditorPermissionLevel.Name = "ultraComboEditorPermissionLevel";
            this.ultraComboEditorPermissionLevel.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorPermissionLevel.TabIndex = 4;
            this.ultraComboEditorPermissionLevel.Text = "Reader";
            this.ultraComboEditorPermissionLevel.Visible = false;
            // 
            // ultraGroupBoxSharing
            // 
            this.ultraGroupBoxSharing.Controls.Add(this.ultraLabelSharingTip);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraLabelShareUserID);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraComboEditorPermissionLevel);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraGridSharing);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraButtonAdd);
            this.ultraGroupBoxSharing.Controls.Add(this.ultraComboEditorSharing);
            this.ultraGroupBoxSharing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxSharing.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxSharing.Name = "ultraGroupBoxSharing";
            this.ultraGroupBoxSharing.Size = new System.Drawing.Size(741, 327);
            this.ultraGroupBoxSharing.TabIndex = 2;
            this.ultraGroupBoxSharing.Text = "Choose People to Share With";
            // 
            // ultraLabelSharingTip
            // 
            this.ultraLabelSharingTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Help;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabelSharingTip.Appearance = appearance1;
            this.ultraLabelSharingTip.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraLabelSharingTip.Location = new System.Drawing.Point(12, 290);
            this.ultraLabelSharingTip.Name = "ultraLabelSharingTip";
            this.ultraLabelSharingTip.Size = new System.Drawing.Size(729, 31);
            this.ultraLabelSharingTip.TabIndex = 4;
            this.ultraLabelSharingTip.Text = "Use \'Everyone\' to control the default permissions. Individual user entries will o" +
    "verride the default permissions.";
            // 
            // ultraLabelShareUserID
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabelShareUserID.Appearance = appearance2;
            this.ultraLabelShareUserID.AutoSize = true;
            this.ultraLabelShareUserID.Location = new System.Drawing.Point(12, 31);
            this.ultraLabelShareUserID.Name = "ultraLabelShareUserID";
            this.ultraLabelShareUserID.Size = new System.Drawing.Size(46, 14);
            this.ultraLabelShareUserID.TabIndex = 1;
            this.ultraLabelShareUserID.Text = "&User ID:";
            // 
            // ultraGridSharing
            // 
            this.ultraGridSharing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridSharing.DataSource = this.ultraDataSourceSharing;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridSharing.DisplayLayout.Appearance = appearance3;
            this.ultraGridSharing.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 148;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 317;
            ultraGridColumn3.EditorComponent = this.ultraComboEditorPermissionLevel;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.Width = 237;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.ultraGridSharing.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridSharing.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridSharing.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridSharing.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridSharing.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.ultraGridSharing.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridSharing.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridSharing.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.ultraGridSharing.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridSharing.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridSharing.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridSharing.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ultraGridSharing.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridSharing.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridSharing.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSharing.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridSharing.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridSharing.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridSharing.DisplayLayout.Override.CellAppearance = appearance10;
            this.ultraGridSharing.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridSharing.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridSharing.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.ultraGridSharing.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ultraGridSharing.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridSharing.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridSharing.DisplayLayout.Override.RowAppearance = appearance13;
            this.ultraGridSharing.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ultraGridSharing.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridSharing.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGridSharing.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridSharing.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridSharing.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridSharing.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.ultraGridSharing.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridSharing.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridSharing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridSharing.Location = new System.Drawing.Point(12, 54);
            this.ultraGridSharing.Name = "ultraGridSharing";
            this.ultraGridSharing.Size = new System.Drawing.Size(723, 230);
            this.ultraGridSharing.TabIndex = 3;
            this.ultraGridSharing.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridSharing_InitializeLayout);
            this.ultraGridSharing.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGridSharing_BeforeRowsDeleted);
            this.ultraGridSharing.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGridSharing_ClickCell);
            // 
            // ultraDataSourceSharing
            // 
            this.ultraDataSourceSharing.AllowDelete = false;
            this.ultraDataSourceSharing.Band.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn1.DataType = typeof(object);
            this.ultraDataSourceSharing.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            // 
            // ultraButtonAdd
            // 
            this.ultraButtonAdd.Enabled = false;
            this.ultraButtonAdd.Location = new System.Drawing.Point(346, 24);
            this.ultraButtonAdd.Name = "ultraButtonAdd";
            this.ultraButtonAdd.Size = new System.Drawing.Size(100, 26);
            this.ultraButtonAdd.TabIndex = 2;
            this.ultraButtonAdd.Text = "&Add";
            this.ultraButtonAdd.Click += new System.EventHandler(this.ultraButtonAdd_Click);
            // 
            // ultraComboEditorSharing
            // 
            this.ultraComboEditorSharing.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorSharing.Location = new System.Drawing.Point(102, 27);
            this.ultraComboEditorSharing.Name = "ultraComboEditorSharing";
            this.ultraComboEditorSharing.Size = new System.Drawing.Size(240, 21);
            this.ultraComboEditorSharing.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorSharing.TabIndex = 0;
            this.ultraComboEditorSharing.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorSharing.ValueChanged += new System.EventHandler(this.ultraComboEditorSharing_ValueChanged);
            this.ultraComboEditorSharing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorSharing_KeyDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            optionSet1.AllowAllUp = false;
            this.ultraToolbarsManager.OptionSets.Add(optionSet1);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedPropsInternal.Caption = "ContextMenuSharing";
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.CheckBox;
            stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.CheckBox;
            stateButtonTool4.Checked = true;
            stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.CheckBox;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            buttonTool1});
            stateButtonTool5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.CheckBox;
            stateButtonTool5.OptionSetKey = "Permission";
            stateButtonTool5.SharedPropsInternal.Caption = "Reader";
            stateButtonTool6.Checked = true;
            stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.CheckBox;
            stateButtonTool6.OptionSetKey = "Permission";
            stateButtonTool6.SharedPropsInternal.Caption = "Contributor";
            stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.CheckBox;
            stateButtonTool7.OptionSetKey = "Permission";
            stateButtonTool7.SharedPropsInternal.Caption = "No Access";
            buttonTool2.SharedPropsInternal.Caption = "Remove";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            buttonTool2});
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _FormCalendarProperties_Toolbars_Dock_Area_Left
            // 
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.Name = "_FormCalendarProperties_Toolbars_Dock_Area_Left";
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 407);
            this._FormCalendarProperties_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormCalendarProperties_Toolbars_Dock_Area_Right
            // 
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(741, 0);
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.Name = "_FormCalendarProperties_Toolbars_Dock_Area_Right";
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 407);
            this._FormCalendarProperties_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormCalendarProperties_Toolbars_Dock_Area_Top
            // 
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.Name = "_FormCalendarProperties_Toolbars_Dock_Area_Top";
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(741, 0);
            this._FormCalendarProperties_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormCalendarProperties_Toolbars_Dock_Area_Bottom
            // 
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 407);
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.Name = "_FormCalendarProperties_Toolbars_Dock_Area_Bottom";
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(741, 0);
            this._FormCalendarProperties_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ControlSharing_Fill_Panel
            // 
            this.ControlSharing_Fill_Panel.Controls.Add(this.ultraGroupBoxSharing);
            this.ControlSharing_Fill_Panel.Controls.Add(this.ultraGroupBoxOtherSettings);
            this.ControlSharing_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ControlSharing_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlSharing_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ControlSharing_Fill_Panel.Name = "ControlSharing_Fill_Panel";
            this.ControlSharing_Fill_Panel.Size = new System.Drawing.Size(741, 407);
            this.ControlSharing_Fill_Panel.TabIndex = 11;
            // 
            // ultraGroupBoxOtherSettings
            // 
            this.ultraGroupBoxOtherSettings.Controls.Add(this.ultraComboEditorWhoCanDelete);
            this.ultraGroupBoxOtherSettings.Controls.Add(this.ultraLabelItemDeletion);
            this.ultraGroupBoxOtherSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxOtherSettings.Location = new System.Drawing.Point(0, 327);
            this.ultraGroupBoxOtherSettings.Name = "ultraGroupBoxOtherSettings";
            this.ultraGroupBoxOtherSettings.Size = new System.Drawing.Size(741, 80);
            this.ultraGroupBoxOtherSettings.TabIndex = 7;
            this.ultraGroupBoxOtherSettings.Text = "Other Settings";
            // 
            // ultraComboEditorWhoCanDelete
            // 
            this.ultraComboEditorWhoCanDelete.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorWhoCanDelete.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = "Calendar owner (me) only";
            valueListItem4.DisplayText = "";
            valueListItem5.DataValue = "Calendar owner or the item creator";
            valueListItem6.DataValue = "Calendar owner or any contributor";
            this.ultraComboEditorWhoCanDelete.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.ultraComboEditorWhoCanDelete.Location = new System.Drawing.Point(12, 48);
            this.ultraComboEditorWhoCanDelete.Name = "ultraComboEditorWhoCanDelete";
            this.ultraComboEditorWhoCanDelete.Size = new System.Drawing.Size(434, 21);
            this.ultraComboEditorWhoCanDelete.TabIndex = 3;
            this.ultraComboEditorWhoCanDelete.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabelItemDeletion
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelItemDeletion.Appearance = appearance16;
            this.ultraLabelItemDeletion.AutoSize = true;
            this.ultraLabelItemDeletion.Location = new System.Drawing.Point(12, 31);
            this.ultraLabelItemDeletion.Name = "ultraLabelItemDeletion";
            this.ultraLabelItemDeletion.Size = new System.Drawing.Size(116, 14);
            this.ultraLabelItemDeletion.TabIndex = 2;
            this.ultraLabelItemDeletion.Text = "Who can delete items:";
            // 
            // ControlSharing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ControlSharing_Fill_Panel);
            this.Controls.Add(this._FormCalendarProperties_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCalendarProperties_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCalendarProperties_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormCalendarProperties_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlSharing";
            this.Size = new System.Drawing.Size(741, 407);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPermissionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSharing)).EndInit();
            this.ultraGroupBoxSharing.ResumeLayout(false);
            this.ultraGroupBoxSharing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSharing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ControlSharing_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxOtherSettings)).EndInit();
            this.ultraGroupBoxOtherSettings.ResumeLayout(false);
            this.ultraGroupBoxOtherSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWhoCanDelete)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
