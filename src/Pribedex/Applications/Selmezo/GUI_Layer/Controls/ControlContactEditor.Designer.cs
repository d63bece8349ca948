namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls
{
    partial class ControlContactEditor
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Picture");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change Picture");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Picture");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AddPictureMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ModifyPictureMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Picture");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change Picture");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove Picture");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Group");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Categories");
            this.ultraPopupControlContainerName = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.ultraPopupControlContainerAddress = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.ultraGroupBoxName = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorTitle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelFirst = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorFirst = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelMiddle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorMiddle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelLast = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorLast = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelSuffix = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorSuffix = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBoxAddressEditor = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelStreet = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelCity = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelState = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorState = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelZip = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorZip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelCountry = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPictureBoxContact = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraDropDownButtonFullName = new Infragistics.Win.Misc.UltraDropDownButton();
            this.ultraTextEditorFullName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorFileAs = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelNickname = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorNickname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelSpouse = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorSpouse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelGroup = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelCategory = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorCategories = new Pribedex.Applications.Selmezo.ControlComboEditor();
            this.ultraCheckEditorPrivate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.controlCustomData = new Pribedex.Applications.Selmezo.ControlCustomData();
            this.ultraGroupBoxPhone = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlContactRepeatingDataPhone = new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData();
            this.ultraGroupBoxAddress = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlContactRepeatingDataAddress = new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData();
            this.ultraLabelAddress = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDropDownButtonAddress = new Infragistics.Win.Misc.UltraDropDownButton();
            this.ultraGroupBoxBusinessInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelCompany = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorCompany = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelDepartment = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorDepartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelJobTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorJobTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBoxEmail = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlContactRepeatingDataEmail = new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData();
            this.ultraGroupBoxURLs = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlContactRepeatingDataURLs = new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData();
            this.ultraGroupBoxDates = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlContactRepeatingDataDates = new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData();
            this.ultraGroupBoxSMS = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelMobileCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorMobileCarrier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelMobileUsername = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorMobileUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelMobileSendTo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorMobileSendTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.openFileDialogPicture = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormContacts_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormContacts_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormContacts_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormContacts_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFileAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorMobileCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.ultraGroupBoxName.SuspendLayout();
            this.ultraGroupBoxAddressEditor.SuspendLayout();
            this.ultraGroupBoxPhone.SuspendLayout();
            this.ultraGroupBoxAddress.SuspendLayout();
            this.ultraGroupBoxBusinessInfo.SuspendLayout();
            this.ultraGroupBoxEmail.SuspendLayout();
            this.ultraGroupBoxURLs.SuspendLayout();
            this.ultraGroupBoxDates.SuspendLayout();
            this.ultraGroupBoxSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPopupControlContainerName
            // 
            this.ultraPopupControlContainerName.PopupControl = this.ultraGroupBoxName;
            // 
            // ultraPopupControlContainerAddress
            // 
            this.ultraPopupControlContainerAddress.PopupControl = this.ultraGroupBoxAddressEditor;
            // 
            // ultraGroupBoxName
            // 
            this.ultraGroupBoxName.Controls.Add(this.ultraLabelTitle);
            this.ultraGroupBoxName.Controls.Add(this.ultraComboEditorTitle);
            this.ultraGroupBoxName.Controls.Add(this.ultraLabelFirst);
            this.ultraGroupBoxName.Controls.Add(this.ultraTextEditorFirst);
            this.ultraGroupBoxName.Controls.Add(this.ultraLabelMiddle);
            this.ultraGroupBoxName.Controls.Add(this.ultraTextEditorMiddle);
            this.ultraGroupBoxName.Controls.Add(this.ultraLabelLast);
            this.ultraGroupBoxName.Controls.Add(this.ultraTextEditorLast);
            this.ultraGroupBoxName.Controls.Add(this.ultraLabelSuffix);
            this.ultraGroupBoxName.Controls.Add(this.ultraComboEditorSuffix);
            this.ultraGroupBoxName.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxName.Name = "ultraGroupBoxName";
            this.ultraGroupBoxName.Size = new System.Drawing.Size(300, 166);
            this.ultraGroupBoxName.TabIndex = 0;
            this.ultraGroupBoxName.Text = "Full name";
            this.ultraGroupBoxName.Visible = false;
            // 
            // ultraLabelTitle
            // 
            this.ultraLabelTitle.AutoSize = true;
            this.ultraLabelTitle.Location = new System.Drawing.Point(8, 25);
            this.ultraLabelTitle.Name = "ultraLabelTitle";
            this.ultraLabelTitle.Text = "Title:";
            // 
            // ultraComboEditorTitle
            // 
            this.ultraComboEditorTitle.Location = new System.Drawing.Point(110, 22);
            this.ultraComboEditorTitle.Name = "ultraComboEditorTitle";
            this.ultraComboEditorTitle.Size = new System.Drawing.Size(182, 21);
            this.ultraComboEditorTitle.TabIndex = 0;
            // 
            // ultraLabelFirst
            // 
            this.ultraLabelFirst.AutoSize = true;
            this.ultraLabelFirst.Location = new System.Drawing.Point(8, 53);
            this.ultraLabelFirst.Name = "ultraLabelFirst";
            this.ultraLabelFirst.Text = "First:";
            // 
            // ultraTextEditorFirst
            // 
            this.ultraTextEditorFirst.Location = new System.Drawing.Point(110, 50);
            this.ultraTextEditorFirst.Name = "ultraTextEditorFirst";
            this.ultraTextEditorFirst.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorFirst.TabIndex = 1;
            // 
            // ultraLabelMiddle
            // 
            this.ultraLabelMiddle.AutoSize = true;
            this.ultraLabelMiddle.Location = new System.Drawing.Point(8, 81);
            this.ultraLabelMiddle.Name = "ultraLabelMiddle";
            this.ultraLabelMiddle.Text = "Middle:";
            // 
            // ultraTextEditorMiddle
            // 
            this.ultraTextEditorMiddle.Location = new System.Drawing.Point(110, 78);
            this.ultraTextEditorMiddle.Name = "ultraTextEditorMiddle";
            this.ultraTextEditorMiddle.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorMiddle.TabIndex = 2;
            // 
            // ultraLabelLast
            // 
            this.ultraLabelLast.AutoSize = true;
            this.ultraLabelLast.Location = new System.Drawing.Point(8, 109);
            this.ultraLabelLast.Name = "ultraLabelLast";
            this.ultraLabelLast.Text = "Last:";
            // 
            // ultraTextEditorLast
            // 
            this.ultraTextEditorLast.Location = new System.Drawing.Point(110, 106);
            this.ultraTextEditorLast.Name = "ultraTextEditorLast";
            this.ultraTextEditorLast.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorLast.TabIndex = 3;
            // 
            // ultraLabelSuffix
            // 
            this.ultraLabelSuffix.AutoSize = true;
            this.ultraLabelSuffix.Location = new System.Drawing.Point(8, 137);
            this.ultraLabelSuffix.Name = "ultraLabelSuffix";
            this.ultraLabelSuffix.Text = "Suffix:";
            // 
            // ultraComboEditorSuffix
            // 
            this.ultraComboEditorSuffix.Location = new System.Drawing.Point(110, 134);
            this.ultraComboEditorSuffix.Name = "ultraComboEditorSuffix";
            this.ultraComboEditorSuffix.Size = new System.Drawing.Size(182, 21);
            this.ultraComboEditorSuffix.TabIndex = 4;
            // 
            // ultraGroupBoxAddressEditor
            // 
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraLabelStreet);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraTextEditorStreet);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraLabelCity);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraTextEditorCity);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraLabelState);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraTextEditorState);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraLabelZip);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraTextEditorZip);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraLabelCountry);
            this.ultraGroupBoxAddressEditor.Controls.Add(this.ultraTextEditorCountry);
            this.ultraGroupBoxAddressEditor.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxAddressEditor.Name = "ultraGroupBoxAddressEditor";
            this.ultraGroupBoxAddressEditor.Size = new System.Drawing.Size(300, 166);
            this.ultraGroupBoxAddressEditor.TabIndex = 0;
            this.ultraGroupBoxAddressEditor.Text = "Address";
            this.ultraGroupBoxAddressEditor.Visible = false;
            // 
            // ultraLabelStreet
            // 
            this.ultraLabelStreet.AutoSize = true;
            this.ultraLabelStreet.Location = new System.Drawing.Point(8, 25);
            this.ultraLabelStreet.Name = "ultraLabelStreet";
            this.ultraLabelStreet.Text = "Street:";
            // 
            // ultraTextEditorStreet
            // 
            this.ultraTextEditorStreet.Location = new System.Drawing.Point(110, 22);
            this.ultraTextEditorStreet.Name = "ultraTextEditorStreet";
            this.ultraTextEditorStreet.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorStreet.TabIndex = 0;
            // 
            // ultraLabelCity
            // 
            this.ultraLabelCity.AutoSize = true;
            this.ultraLabelCity.Location = new System.Drawing.Point(8, 53);
            this.ultraLabelCity.Name = "ultraLabelCity";
            this.ultraLabelCity.Text = "City:";
            // 
            // ultraTextEditorCity
            // 
            this.ultraTextEditorCity.Location = new System.Drawing.Point(110, 50);
            this.ultraTextEditorCity.Name = "ultraTextEditorCity";
            this.ultraTextEditorCity.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorCity.TabIndex = 1;
            // 
            // ultraLabelState
            // 
            this.ultraLabelState.AutoSize = true;
            this.ultraLabelState.Location = new System.Drawing.Point(8, 81);
            this.ultraLabelState.Name = "ultraLabelState";
            this.ultraLabelState.Text = "State/Province:";
            // 
            // ultraTextEditorState
            // 
            this.ultraTextEditorState.Location = new System.Drawing.Point(110, 78);
            this.ultraTextEditorState.Name = "ultraTextEditorState";
            this.ultraTextEditorState.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorState.TabIndex = 2;
            // 
            // ultraLabelZip
            // 
            this.ultraLabelZip.AutoSize = true;
            this.ultraLabelZip.Location = new System.Drawing.Point(8, 109);
            this.ultraLabelZip.Name = "ultraLabelZip";
            this.ultraLabelZip.Text = "ZIP/Postal code:";
            // 
            // ultraTextEditorZip
            // 
            this.ultraTextEditorZip.Location = new System.Drawing.Point(110, 106);
            this.ultraTextEditorZip.Name = "ultraTextEditorZip";
            this.ultraTextEditorZip.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorZip.TabIndex = 3;
            // 
            // ultraLabelCountry
            // 
            this.ultraLabelCountry.AutoSize = true;
            this.ultraLabelCountry.Location = new System.Drawing.Point(8, 137);
            this.ultraLabelCountry.Name = "ultraLabelCountry";
            this.ultraLabelCountry.Text = "Country/Region:";
            // 
            // ultraTextEditorCountry
            // 
            this.ultraTextEditorCountry.Location = new System.Drawing.Point(110, 134);
            this.ultraTextEditorCountry.Name = "ultraTextEditorCountry";
            this.ultraTextEditorCountry.Size = new System.Drawing.Size(182, 21);
            this.ultraTextEditorCountry.TabIndex = 4;
            this.ultraComboEditorTitle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            new Infragistics.Win.ValueListItem("Dr.", "Dr."),
            new Infragistics.Win.ValueListItem("Miss", "Miss"),
            new Infragistics.Win.ValueListItem("Mr.", "Mr."),
            new Infragistics.Win.ValueListItem("Mrs.", "Mrs."),
            new Infragistics.Win.ValueListItem("Ms.", "Ms."),
            new Infragistics.Win.ValueListItem("Prof.", "Prof.")});
            this.ultraComboEditorSuffix.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            new Infragistics.Win.ValueListItem("I", "I"),
            new Infragistics.Win.ValueListItem("II", "II"),
            new Infragistics.Win.ValueListItem("III", "III"),
            new Infragistics.Win.ValueListItem("IV", "IV"),
            new Infragistics.Win.ValueListItem("Jr.", "Jr."),
            new Infragistics.Win.ValueListItem("Sr.", "Sr.")});
            // 
            // ultraPictureBoxContact
            // 
            this.ultraPictureBoxContact.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxContact.Location = new System.Drawing.Point(8, 8);
            this.ultraPictureBoxContact.Name = "ultraPictureBoxContact";
            this.ultraPictureBoxContact.Size = new System.Drawing.Size(72, 72);
            this.ultraPictureBoxContact.TabIndex = 0;
            // 
            // ultraDropDownButtonFullName
            // 
            this.ultraDropDownButtonFullName.PopupItem = this.ultraPopupControlContainerName;
            this.ultraDropDownButtonFullName.Text = "Full name...";
            this.ultraDropDownButtonFullName.Location = new System.Drawing.Point(88, 8);
            this.ultraDropDownButtonFullName.Name = "ultraDropDownButtonFullName";
            this.ultraDropDownButtonFullName.Size = new System.Drawing.Size(90, 21);
            this.ultraDropDownButtonFullName.TabIndex = 1;
            // 
            // ultraTextEditorFullName
            // 
            this.ultraTextEditorFullName.Location = new System.Drawing.Point(184, 8);
            this.ultraTextEditorFullName.Name = "ultraTextEditorFullName";
            this.ultraTextEditorFullName.Size = new System.Drawing.Size(200, 21);
            this.ultraTextEditorFullName.TabIndex = 2;
            // 
            // ultraLabelName
            // 
            this.ultraLabelName.AutoSize = true;
            this.ultraLabelName.Location = new System.Drawing.Point(88, 38);
            this.ultraLabelName.Name = "ultraLabelName";
            this.ultraLabelName.Text = "File as:";
            // 
            // ultraComboEditorFileAs
            // 
            this.ultraComboEditorFileAs.Location = new System.Drawing.Point(184, 35);
            this.ultraComboEditorFileAs.Name = "ultraComboEditorFileAs";
            this.ultraComboEditorFileAs.Size = new System.Drawing.Size(200, 21);
            this.ultraComboEditorFileAs.TabIndex = 3;
            // 
            // ultraLabelNickname
            // 
            this.ultraLabelNickname.AutoSize = true;
            this.ultraLabelNickname.Location = new System.Drawing.Point(88, 65);
            this.ultraLabelNickname.Name = "ultraLabelNickname";
            this.ultraLabelNickname.Text = "Nickname:";
            // 
            // ultraTextEditorNickname
            // 
            this.ultraTextEditorNickname.Location = new System.Drawing.Point(184, 62);
            this.ultraTextEditorNickname.Name = "ultraTextEditorNickname";
            this.ultraTextEditorNickname.Size = new System.Drawing.Size(200, 21);
            this.ultraTextEditorNickname.TabIndex = 4;
            // 
            // ultraLabelSpouse
            // 
            this.ultraLabelSpouse.AutoSize = true;
            this.ultraLabelSpouse.Location = new System.Drawing.Point(392, 11);
            this.ultraLabelSpouse.Name = "ultraLabelSpouse";
            this.ultraLabelSpouse.Text = "Spouse:";
            // 
            // ultraTextEditorSpouse
            // 
            this.ultraTextEditorSpouse.Location = new System.Drawing.Point(480, 8);
            this.ultraTextEditorSpouse.Name = "ultraTextEditorSpouse";
            this.ultraTextEditorSpouse.Size = new System.Drawing.Size(288, 21);
            this.ultraTextEditorSpouse.TabIndex = 5;
            // 
            // ultraLabelGroup
            // 
            this.ultraLabelGroup.AutoSize = true;
            this.ultraLabelGroup.Location = new System.Drawing.Point(392, 38);
            this.ultraLabelGroup.Name = "ultraLabelGroup";
            this.ultraLabelGroup.Text = "Group/Folder:";
            // 
            // ultraComboEditorGroup
            // 
            this.ultraComboEditorGroup.ButtonsRight.Add(editorButton1);
            this.ultraComboEditorGroup.Location = new System.Drawing.Point(480, 35);
            this.ultraComboEditorGroup.Name = "ultraComboEditorGroup";
            this.ultraComboEditorGroup.Size = new System.Drawing.Size(288, 21);
            this.ultraComboEditorGroup.TabIndex = 6;
            // 
            // ultraLabelCategory
            // 
            this.ultraLabelCategory.AutoSize = true;
            this.ultraLabelCategory.Location = new System.Drawing.Point(392, 65);
            this.ultraLabelCategory.Name = "ultraLabelCategory";
            this.ultraLabelCategory.Text = "Category:";
            // 
            // ultraComboEditorCategories
            // 
            this.ultraComboEditorCategories.ButtonsRight.Add(editorButton2);
            this.ultraComboEditorCategories.Location = new System.Drawing.Point(480, 62);
            this.ultraComboEditorCategories.Name = "ultraComboEditorCategories";
            this.ultraComboEditorCategories.Size = new System.Drawing.Size(288, 21);
            this.ultraComboEditorCategories.TabIndex = 7;
            // 
            // ultraCheckEditorPrivate
            // 
            this.ultraCheckEditorPrivate.Text = "Private";
            this.ultraCheckEditorPrivate.Location = new System.Drawing.Point(8, 8);
            this.ultraCheckEditorPrivate.Name = "ultraCheckEditorPrivate";
            this.ultraCheckEditorPrivate.Size = new System.Drawing.Size(72, 20);
            this.ultraCheckEditorPrivate.TabIndex = 8;
            // 
            // controlCustomData
            // 
            this.controlCustomData.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.controlCustomData.Location = new System.Drawing.Point(8, 116);
            this.controlCustomData.Name = "controlCustomData";
            this.controlCustomData.Size = new System.Drawing.Size(760, 10);
            this.controlCustomData.TabIndex = 9;
            // 
            // ultraGroupBoxPhone
            // 
            this.ultraGroupBoxPhone.Controls.Add(this.controlContactRepeatingDataPhone);
            this.ultraGroupBoxPhone.Location = new System.Drawing.Point(8, 132);
            this.ultraGroupBoxPhone.Name = "ultraGroupBoxPhone";
            this.ultraGroupBoxPhone.Size = new System.Drawing.Size(376, 100);
            this.ultraGroupBoxPhone.TabIndex = 10;
            this.ultraGroupBoxPhone.Text = "Phone";
            // 
            // controlContactRepeatingDataPhone
            // 
            this.controlContactRepeatingDataPhone.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.controlContactRepeatingDataPhone.Location = new System.Drawing.Point(6, 20);
            this.controlContactRepeatingDataPhone.Name = "controlContactRepeatingDataPhone";
            this.controlContactRepeatingDataPhone.Size = new System.Drawing.Size(364, 41);
            this.controlContactRepeatingDataPhone.TabIndex = 0;
            // 
            // ultraGroupBoxAddress
            // 
            this.ultraGroupBoxAddress.Controls.Add(this.controlContactRepeatingDataAddress);
            this.ultraGroupBoxAddress.Controls.Add(this.ultraDropDownButtonAddress);
            this.ultraGroupBoxAddress.Controls.Add(this.ultraLabelAddress);
            this.ultraGroupBoxAddress.Location = new System.Drawing.Point(8, 238);
            this.ultraGroupBoxAddress.Name = "ultraGroupBoxAddress";
            this.ultraGroupBoxAddress.Size = new System.Drawing.Size(376, 100);
            this.ultraGroupBoxAddress.TabIndex = 11;
            this.ultraGroupBoxAddress.Text = "Mailing address";
            // 
            // controlContactRepeatingDataAddress
            // 
            this.controlContactRepeatingDataAddress.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.controlContactRepeatingDataAddress.Location = new System.Drawing.Point(6, 47);
            this.controlContactRepeatingDataAddress.Name = "controlContactRepeatingDataAddress";
            this.controlContactRepeatingDataAddress.Size = new System.Drawing.Size(364, 41);
            this.controlContactRepeatingDataAddress.TabIndex = 0;
            // 
            // ultraGroupBoxEmail
            // 
            this.ultraGroupBoxEmail.Controls.Add(this.controlContactRepeatingDataEmail);
            this.ultraGroupBoxEmail.Location = new System.Drawing.Point(392, 132);
            this.ultraGroupBoxEmail.Name = "ultraGroupBoxEmail";
            this.ultraGroupBoxEmail.Size = new System.Drawing.Size(376, 100);
            this.ultraGroupBoxEmail.TabIndex = 13;
            this.ultraGroupBoxEmail.Text = "E-mail";
            // 
            // controlContactRepeatingDataEmail
            // 
            this.controlContactRepeatingDataEmail.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.controlContactRepeatingDataEmail.Location = new System.Drawing.Point(6, 20);
            this.controlContactRepeatingDataEmail.Name = "controlContactRepeatingDataEmail";
            this.controlContactRepeatingDataEmail.Size = new System.Drawing.Size(364, 41);
            this.controlContactRepeatingDataEmail.TabIndex = 0;
            // 
            // ultraGroupBoxURLs
            // 
            this.ultraGroupBoxURLs.Controls.Add(this.controlContactRepeatingDataURLs);
            this.ultraGroupBoxURLs.Location = new System.Drawing.Point(392, 238);
            this.ultraGroupBoxURLs.Name = "ultraGroupBoxURLs";
            this.ultraGroupBoxURLs.Size = new System.Drawing.Size(376, 100);
            this.ultraGroupBoxURLs.TabIndex = 14;
            this.ultraGroupBoxURLs.Text = "URLs";
            // 
            // controlContactRepeatingDataURLs
            // 
            this.controlContactRepeatingDataURLs.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.controlContactRepeatingDataURLs.Location = new System.Drawing.Point(6, 20);
            this.controlContactRepeatingDataURLs.Name = "controlContactRepeatingDataURLs";
            this.controlContactRepeatingDataURLs.Size = new System.Drawing.Size(364, 41);
            this.controlContactRepeatingDataURLs.TabIndex = 0;
            // 
            // ultraGroupBoxDates
            // 
            this.ultraGroupBoxDates.Controls.Add(this.controlContactRepeatingDataDates);
            this.ultraGroupBoxDates.Location = new System.Drawing.Point(392, 344);
            this.ultraGroupBoxDates.Name = "ultraGroupBoxDates";
            this.ultraGroupBoxDates.Size = new System.Drawing.Size(376, 100);
            this.ultraGroupBoxDates.TabIndex = 15;
            this.ultraGroupBoxDates.Text = "Birthday / anniversary";
            // 
            // controlContactRepeatingDataDates
            // 
            this.controlContactRepeatingDataDates.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.controlContactRepeatingDataDates.Location = new System.Drawing.Point(6, 20);
            this.controlContactRepeatingDataDates.Name = "controlContactRepeatingDataDates";
            this.controlContactRepeatingDataDates.Size = new System.Drawing.Size(364, 41);
            this.controlContactRepeatingDataDates.TabIndex = 0;
            // 
            // ultraDropDownButtonAddress
            // 
            this.ultraDropDownButtonAddress.PopupItem = this.ultraPopupControlContainerAddress;
            this.ultraDropDownButtonAddress.Text = "Address...";
            this.ultraDropDownButtonAddress.Location = new System.Drawing.Point(6, 20);
            this.ultraDropDownButtonAddress.Name = "ultraDropDownButtonAddress";
            this.ultraDropDownButtonAddress.Size = new System.Drawing.Size(90, 21);
            this.ultraDropDownButtonAddress.TabIndex = 1;
            // 
            // ultraLabelAddress
            // 
            this.ultraLabelAddress.AutoSize = true;
            this.ultraLabelAddress.Location = new System.Drawing.Point(102, 24);
            this.ultraLabelAddress.Name = "ultraLabelAddress";
            this.ultraLabelAddress.Text = "";
            // 
            // ultraGroupBoxBusinessInfo
            // 
            this.ultraGroupBoxBusinessInfo.Controls.Add(this.ultraLabelCompany);
            this.ultraGroupBoxBusinessInfo.Controls.Add(this.ultraTextEditorCompany);
            this.ultraGroupBoxBusinessInfo.Controls.Add(this.ultraLabelDepartment);
            this.ultraGroupBoxBusinessInfo.Controls.Add(this.ultraTextEditorDepartment);
            this.ultraGroupBoxBusinessInfo.Controls.Add(this.ultraLabelJobTitle);
            this.ultraGroupBoxBusinessInfo.Controls.Add(this.ultraTextEditorJobTitle);
            this.ultraGroupBoxBusinessInfo.Location = new System.Drawing.Point(8, 344);
            this.ultraGroupBoxBusinessInfo.Name = "ultraGroupBoxBusinessInfo";
            this.ultraGroupBoxBusinessInfo.Size = new System.Drawing.Size(376, 106);
            this.ultraGroupBoxBusinessInfo.TabIndex = 12;
            this.ultraGroupBoxBusinessInfo.Text = "Business info";
            // 
            // ultraLabelCompany
            // 
            this.ultraLabelCompany.AutoSize = true;
            this.ultraLabelCompany.Location = new System.Drawing.Point(8, 25);
            this.ultraLabelCompany.Name = "ultraLabelCompany";
            this.ultraLabelCompany.Text = "Company:";
            // 
            // ultraTextEditorCompany
            // 
            this.ultraTextEditorCompany.Location = new System.Drawing.Point(110, 22);
            this.ultraTextEditorCompany.Name = "ultraTextEditorCompany";
            this.ultraTextEditorCompany.Size = new System.Drawing.Size(258, 21);
            this.ultraTextEditorCompany.TabIndex = 0;
            // 
            // ultraLabelDepartment
            // 
            this.ultraLabelDepartment.AutoSize = true;
            this.ultraLabelDepartment.Location = new System.Drawing.Point(8, 53);
            this.ultraLabelDepartment.Name = "ultraLabelDepartment";
            this.ultraLabelDepartment.Text = "Department:";
            // 
            // ultraTextEditorDepartment
            // 
            this.ultraTextEditorDepartment.Location = new System.Drawing.Point(110, 50);
            this.ultraTextEditorDepartment.Name = "ultraTextEditorDepartment";
            this.ultraTextEditorDepartment.Size = new System.Drawing.Size(258, 21);
            this.ultraTextEditorDepartment.TabIndex = 1;
            // 
            // ultraLabelJobTitle
            // 
            this.ultraLabelJobTitle.AutoSize = true;
            this.ultraLabelJobTitle.Location = new System.Drawing.Point(8, 81);
            this.ultraLabelJobTitle.Name = "ultraLabelJobTitle";
            this.ultraLabelJobTitle.Text = "Job title:";
            // 
            // ultraTextEditorJobTitle
            // 
            this.ultraTextEditorJobTitle.Location = new System.Drawing.Point(110, 78);
            this.ultraTextEditorJobTitle.Name = "ultraTextEditorJobTitle";
            this.ultraTextEditorJobTitle.Size = new System.Drawing.Size(258, 21);
            this.ultraTextEditorJobTitle.TabIndex = 2;
            // 
            // ultraGroupBoxSMS
            // 
            this.ultraGroupBoxSMS.Controls.Add(this.ultraLabelMobileCarrier);
            this.ultraGroupBoxSMS.Controls.Add(this.ultraComboEditorMobileCarrier);
            this.ultraGroupBoxSMS.Controls.Add(this.ultraLabelMobileUsername);
            this.ultraGroupBoxSMS.Controls.Add(this.ultraTextEditorMobileUsername);
            this.ultraGroupBoxSMS.Controls.Add(this.ultraLabelMobileSendTo);
            this.ultraGroupBoxSMS.Controls.Add(this.ultraTextEditorMobileSendTo);
            this.ultraGroupBoxSMS.Location = new System.Drawing.Point(392, 450);
            this.ultraGroupBoxSMS.Name = "ultraGroupBoxSMS";
            this.ultraGroupBoxSMS.Size = new System.Drawing.Size(376, 106);
            this.ultraGroupBoxSMS.TabIndex = 16;
            this.ultraGroupBoxSMS.Text = "SMS delivery";
            // 
            // ultraLabelMobileCarrier
            // 
            this.ultraLabelMobileCarrier.AutoSize = true;
            this.ultraLabelMobileCarrier.Location = new System.Drawing.Point(8, 25);
            this.ultraLabelMobileCarrier.Name = "ultraLabelMobileCarrier";
            this.ultraLabelMobileCarrier.Text = "Mobile carrier:";
            // 
            // ultraComboEditorMobileCarrier
            // 
            this.ultraComboEditorMobileCarrier.Location = new System.Drawing.Point(110, 22);
            this.ultraComboEditorMobileCarrier.Name = "ultraComboEditorMobileCarrier";
            this.ultraComboEditorMobileCarrier.Size = new System.Drawing.Size(258, 21);
            this.ultraComboEditorMobileCarrier.TabIndex = 0;
            // 
            // ultraLabelMobileUsername
            // 
            this.ultraLabelMobileUsername.AutoSize = true;
            this.ultraLabelMobileUsername.Location = new System.Drawing.Point(8, 53);
            this.ultraLabelMobileUsername.Name = "ultraLabelMobileUsername";
            this.ultraLabelMobileUsername.Text = "User name:";
            // 
            // ultraTextEditorMobileUsername
            // 
            this.ultraTextEditorMobileUsername.Location = new System.Drawing.Point(110, 50);
            this.ultraTextEditorMobileUsername.Name = "ultraTextEditorMobileUsername";
            this.ultraTextEditorMobileUsername.Size = new System.Drawing.Size(258, 21);
            this.ultraTextEditorMobileUsername.TabIndex = 1;
            // 
            // ultraLabelMobileSendTo
            // 
            this.ultraLabelMobileSendTo.AutoSize = true;
            this.ultraLabelMobileSendTo.Location = new System.Drawing.Point(8, 81);
            this.ultraLabelMobileSendTo.Name = "ultraLabelMobileSendTo";
            this.ultraLabelMobileSendTo.Text = "Send to:";
            // 
            // ultraTextEditorMobileSendTo
            // 
            this.ultraTextEditorMobileSendTo.Location = new System.Drawing.Point(110, 78);
            this.ultraTextEditorMobileSendTo.Name = "ultraTextEditorMobileSendTo";
            this.ultraTextEditorMobileSendTo.Size = new System.Drawing.Size(258, 21);
            this.ultraTextEditorMobileSendTo.TabIndex = 2;
            this.ultraComboEditorMobileCarrier.Items.Add("", "Manually configure");
            // 
            // openFileDialogPicture
            // 
            this.openFileDialogPicture.Filter = "Pictures|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files|*.*";
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            buttonTool1.SharedPropsInternal.Caption = "Add Picture...";
            buttonTool2.SharedPropsInternal.Caption = "Change Picture...";
            buttonTool3.SharedPropsInternal.Caption = "Remove Picture";
            popupMenuTool1.SharedPropsInternal.Caption = "AddPictureMenu";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4});
            popupMenuTool2.SharedPropsInternal.Caption = "ModifyPictureMenu";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            popupMenuTool1,
            popupMenuTool2});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _FormContacts_Toolbars_Dock_Area_Left
            // 
            this._FormContacts_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._FormContacts_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormContacts_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._FormContacts_Toolbars_Dock_Area_Left.Name = "_FormContacts_Toolbars_Dock_Area_Left";
            this._FormContacts_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 560);
            this._FormContacts_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormContacts_Toolbars_Dock_Area_Right
            // 
            this._FormContacts_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._FormContacts_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormContacts_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(776, 0);
            this._FormContacts_Toolbars_Dock_Area_Right.Name = "_FormContacts_Toolbars_Dock_Area_Right";
            this._FormContacts_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 560);
            this._FormContacts_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormContacts_Toolbars_Dock_Area_Top
            // 
            this._FormContacts_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._FormContacts_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormContacts_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormContacts_Toolbars_Dock_Area_Top.Name = "_FormContacts_Toolbars_Dock_Area_Top";
            this._FormContacts_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(776, 0);
            this._FormContacts_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormContacts_Toolbars_Dock_Area_Bottom
            // 
            this._FormContacts_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._FormContacts_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormContacts_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 560);
            this._FormContacts_Toolbars_Dock_Area_Bottom.Name = "_FormContacts_Toolbars_Dock_Area_Bottom";
            this._FormContacts_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(776, 0);
            this._FormContacts_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // event handlers
            // 
            this.ultraComboEditorSuffix.ValueChanged += new System.EventHandler(this.ultraComboEditorSuffix_ValueChanged);
            this.ultraTextEditorLast.ValueChanged += new System.EventHandler(this.ultraTextEditorLast_ValueChanged);
            this.ultraTextEditorMiddle.ValueChanged += new System.EventHandler(this.ultraTextEditorMiddle_ValueChanged);
            this.ultraTextEditorFirst.ValueChanged += new System.EventHandler(this.ultraTextEditorFirst_ValueChanged);
            this.ultraComboEditorTitle.ValueChanged += new System.EventHandler(this.ultraComboEditorTitle_ValueChanged);
            this.ultraTextEditorState.ValueChanged += new System.EventHandler(this.ultraTextEditorAddress_ValueChanged);
            this.ultraTextEditorStreet.ValueChanged += new System.EventHandler(this.ultraTextEditorAddress_ValueChanged);
            this.ultraTextEditorCountry.ValueChanged += new System.EventHandler(this.ultraTextEditorAddress_ValueChanged);
            this.ultraTextEditorZip.ValueChanged += new System.EventHandler(this.ultraTextEditorAddress_ValueChanged);
            this.ultraTextEditorCity.ValueChanged += new System.EventHandler(this.ultraTextEditorAddress_ValueChanged);
            this.ultraTextEditorFullName.ValueChanged += new System.EventHandler(this.ultraTextEditorFullName_ValueChanged);
            this.ultraComboEditorGroup.ValueChanged += new System.EventHandler(this.ultraComboEditorGroup_ValueChanged);
            this.ultraComboEditorGroup.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorGroup_EditorButtonClick);
            this.ultraComboEditorCategories.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorCategories_EditorButtonClick);
            this.ultraPictureBoxContact.Click += new System.EventHandler(this.ultraPictureBoxContact_Click);
            this.ultraGroupBoxURLs.Resize += new System.EventHandler(this.ultraGroupBoxURLs_Resize);
            this.controlContactRepeatingDataURLs.NumberOfRowsChanged += new System.EventHandler(this.controlContactRepeatingDataList_NumberOfRowsChanged);
            this.controlContactRepeatingDataURLs.ActionCommanded += new System.EventHandler(this.controlContactRepeatingDataURLs_ActionCommanded);
            this.controlContactRepeatingDataURLs.Resize += new System.EventHandler(this.controlContactRepeatingDataURLs_Resize);
            this.ultraGroupBoxEmail.Resize += new System.EventHandler(this.ultraGroupBoxEmail_Resize);
            this.controlContactRepeatingDataEmail.NumberOfRowsChanged += new System.EventHandler(this.controlContactRepeatingDataList_NumberOfRowsChanged);
            this.controlContactRepeatingDataEmail.ActionCommanded += new System.EventHandler(this.controlContactRepeatingDataEmail_ActionCommanded);
            this.controlContactRepeatingDataEmail.Resize += new System.EventHandler(this.controlContactRepeatingDataEmail_Resize);
            this.ultraGroupBoxDates.Resize += new System.EventHandler(this.ultraGroupBoxDates_Resize);
            this.controlContactRepeatingDataDates.NumberOfRowsChanged += new System.EventHandler(this.controlContactRepeatingDataList_NumberOfRowsChanged);
            this.controlContactRepeatingDataDates.ActionCommanded += new System.EventHandler(this.controlContactRepeatingDataDates_ActionCommanded);
            this.controlContactRepeatingDataDates.Resize += new System.EventHandler(this.controlContactRepeatingDataDates_Resize);
            this.ultraGroupBoxAddress.Resize += new System.EventHandler(this.ultraGroupBoxAddress_Resize);
            this.controlContactRepeatingDataAddress.NumberOfRowsChanged += new System.EventHandler(this.controlContactRepeatingDataList_NumberOfRowsChanged);
            this.controlContactRepeatingDataAddress.RowActivated += new System.EventHandler(this.controlContactRepeatingDataAddress_RowActivated);
            this.controlContactRepeatingDataAddress.Resize += new System.EventHandler(this.controlContactRepeatingDataAddress_Resize);
            this.ultraGroupBoxPhone.Resize += new System.EventHandler(this.ultraGroupBoxPhone_Resize);
            this.controlContactRepeatingDataPhone.NumberOfRowsChanged += new System.EventHandler(this.controlContactRepeatingDataList_NumberOfRowsChanged);
            this.controlContactRepeatingDataPhone.ActionCommanded += new System.EventHandler(this.controlContactRepeatingDataPhone_ActionCommanded);
            this.controlContactRepeatingDataPhone.CellUpdated += new System.EventHandler(this.controlContactRepeatingDataPhone_CellUpdated);
            this.controlContactRepeatingDataPhone.Resize += new System.EventHandler(this.controlContactRepeatingDataPhone_Resize);
            this.ultraTextEditorMobileUsername.ValueChanged += new System.EventHandler(this.ultraTextEditorMobileUsername_ValueChanged);
            this.ultraComboEditorMobileCarrier.ValueChanged += new System.EventHandler(this.ultraComboEditorMobileCarrier_ValueChanged);
            this.controlCustomData.Resize += new System.EventHandler(this.controlCustomData_Resize);
            // 
            // ControlContactEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraPictureBoxContact);
            this.Controls.Add(this.ultraDropDownButtonFullName);
            this.Controls.Add(this.ultraTextEditorFullName);
            this.Controls.Add(this.ultraLabelName);
            this.Controls.Add(this.ultraComboEditorFileAs);
            this.Controls.Add(this.ultraLabelNickname);
            this.Controls.Add(this.ultraTextEditorNickname);
            this.Controls.Add(this.ultraLabelSpouse);
            this.Controls.Add(this.ultraTextEditorSpouse);
            this.Controls.Add(this.ultraLabelGroup);
            this.Controls.Add(this.ultraComboEditorGroup);
            this.Controls.Add(this.ultraLabelCategory);
            this.Controls.Add(this.ultraComboEditorCategories);
            this.Controls.Add(this.ultraCheckEditorPrivate);
            this.Controls.Add(this.controlCustomData);
            this.Controls.Add(this.ultraGroupBoxPhone);
            this.Controls.Add(this.ultraGroupBoxAddress);
            this.Controls.Add(this.ultraGroupBoxBusinessInfo);
            this.Controls.Add(this.ultraGroupBoxEmail);
            this.Controls.Add(this.ultraGroupBoxURLs);
            this.Controls.Add(this.ultraGroupBoxDates);
            this.Controls.Add(this.ultraGroupBoxSMS);
            this.Controls.Add(this.ultraGroupBoxName);
            this.Controls.Add(this.ultraGroupBoxAddressEditor);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlContactEditor";
            this.Size = new System.Drawing.Size(776, 560);
            this.Load += new System.EventHandler(this.ControlContactEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFileAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorMobileCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ultraGroupBoxName.ResumeLayout(false);
            this.ultraGroupBoxName.PerformLayout();
            this.ultraGroupBoxAddressEditor.ResumeLayout(false);
            this.ultraGroupBoxAddressEditor.PerformLayout();
            this.ultraGroupBoxPhone.ResumeLayout(false);
            this.ultraGroupBoxPhone.PerformLayout();
            this.ultraGroupBoxAddress.ResumeLayout(false);
            this.ultraGroupBoxAddress.PerformLayout();
            this.ultraGroupBoxBusinessInfo.ResumeLayout(false);
            this.ultraGroupBoxBusinessInfo.PerformLayout();
            this.ultraGroupBoxEmail.ResumeLayout(false);
            this.ultraGroupBoxEmail.PerformLayout();
            this.ultraGroupBoxURLs.ResumeLayout(false);
            this.ultraGroupBoxURLs.PerformLayout();
            this.ultraGroupBoxDates.ResumeLayout(false);
            this.ultraGroupBoxDates.PerformLayout();
            this.ultraGroupBoxSMS.ResumeLayout(false);
            this.ultraGroupBoxSMS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
