/*
 * Dialog that lets the user choose which contacts to export and in which format, drawing contacts
 * and groups from Utilities.MainForm.Contacts. The constructor fills the contact and group combos,
 * then restores both option sets from ProgramSettings. The ValueChanged handlers enable the combo
 * that matches the chosen scope, refresh the group count and write each choice back to
 * ProgramSettings. SelectedContacts and ExportType turn the current control state into a contact
 * list and an enum value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Drawing;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    public class FormContactExport : LocalizableForm
    {
        #region Public Structs
        /// <summary>
        /// ExportType maps checked indexes 0, 1 and 2 to these members in order;
        /// InitializeComponent adds only two format items, Google and Outlook.
        /// </summary>
        public enum ContactExportType
        {
            ExportToGoogleCSV,
            ExportToOutlookCSV,
            ExportToVCard,
        }
        #endregion

        #region Declarations
        private IContainer components;

        #endregion

        #region Construction

        public FormContactExport()
        {
            // Must run first, because InitializeStrings and the combo loading below use the
            // controls it creates.
            InitializeComponent();   
            
            InitializeStrings();

            // load contact combo
            foreach (ContactData cd in Utilities.MainForm.Contacts.List.Contacts)
            {
                // Each item keeps the ContactData as its value and FileAs as its text, so
                // SelectedContacts can cast Value back to ContactData.
                ultraComboEditorSelectedContact.Items.Add(cd, cd.FileAs);
            }
            // Giving the combo a non-null value lets the ValueChanged handler enable OK, which the
            // designer leaves disabled; with no contacts OK stays disabled.
            if (ultraComboEditorSelectedContact.Items.Count > 0)
                ultraComboEditorSelectedContact.SelectedIndex = 0;

            // load group combo
            List<string> groups = Utilities.MainForm.Contacts.Groups;
            foreach (string group in groups)
            {
                ultraComboEditorGroup.Items.Add(group);
            }
            // Raises ultraComboEditorGroup_ValueChanged, which replaces the count of 0 written by
            // InitializeStrings with the real size of the first group.
            if (ultraComboEditorGroup.Items.Count > 0)
                ultraComboEditorGroup.SelectedIndex = 0;

            // load option settings
            ultraOptionSetExportTo.CheckedIndex = ProgramSettings.ExportContactFormat;
            // Done after both combos are loaded, because the ValueChanged handler enables the
            // combo that matches this index.
            ultraOptionWhichContacts.CheckedIndex = ProgramSettings.ExportWhichContacts;
            
        }

        protected override void InitializeStrings()
        {
            // If SR is not initialized, the designer's English texts stay in place.
            if (SR.IsInitialized)
            {
                this.Text = SR.GetString("EXPORT_CONTACTS");
                ultraLabelWhichContacts.Text = SR.GetString("WHICH_CONTACTS_DO_YOU_WANT_TO_EXPORT");
                ultraOptionWhichContacts.Items[0].DisplayText = SR.GetString("THE_SELECTED_CONTACT");
                ultraOptionWhichContacts.Items[1].DisplayText = 
                    string.Format(SR.GetString("THE_GROUP_N"), 0);
                ultraOptionWhichContacts.Items[2].DisplayText = 
                    string.Format(SR.GetString("ALL_CONTACTS_N"), Utilities.MainForm.Contacts.Count);
                ultraLabelExportFormat.Text = SR.GetString("WHICH_EXPORT_FORMAT");
                ultraOptionSetExportTo.Items[0].DisplayText = SR.GetString("GOOGLE_CSV_FORMAT");
                ultraOptionSetExportTo.Items[1].DisplayText = SR.GetString("OUTLOOK_CSV_FORMAT");
                ultraButtonCancel.Text = SR.GetString("CANCEL");
                ultraButtonOK.Text = SR.GetString("OK");
                

            }
        }
        #endregion
        #region Properties

        #region SelectedContacts
        public List<ContactData> SelectedContacts
        {
            get
            {
                List<ContactData> result = new List<ContactData>();
                // Any index other than 0, 1 or 2, such as -1 when nothing is checked, falls
                // through and returns an empty list.
                int sel = ultraOptionWhichContacts.CheckedIndex;
                switch (sel)
                {
                    case 0:
                        ContactData cdSelected = ultraComboEditorSelectedContact.Value as ContactData;
                        // A null value, or one that is not a ContactData, leaves the list empty.
                        if (cdSelected != null)
                            result.Add(cdSelected);
                        break;
                    case 1:
                        // Looks the group up by the combo's Text; with DropDown style this may be
                        // typed text rather than a listed group.
                        result.AddRange(Utilities.MainForm.Contacts.GetContactsInGroup(ultraComboEditorGroup.Text));
                        break;
                    case 2:
                        // Returns whatever Contacts.List.Contacts yields rather than copying into
                        // the new list as the group case does.
                        result = Utilities.MainForm.Contacts.List.Contacts;
                        break;
                }

                return result;
            }
        }
        #endregion

        #region ExportType
        public ContactExportType ExportType
        {
            get
            {
                // Default for any index that matches no case, such as -1.
                ContactExportType result = ContactExportType.ExportToGoogleCSV;
                
                int sel = ultraOptionSetExportTo.CheckedIndex;
                switch (sel)
                {
                    case 0:
                        result = ContactExportType.ExportToGoogleCSV;
                        break;
                    case 1:
                        result = ContactExportType.ExportToOutlookCSV;
                        break;
                    case 2:
                        result = ContactExportType.ExportToVCard;
                        break;
                }

                return result;
            }
        }
        #endregion
        
        #endregion
        #region Event Handlers

        #region ultraComboEditorSelectedContact_ValueChanged
        private void ultraComboEditorSelectedContact_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Depends only on the contact combo, not on which scope option is checked.
                ultraButtonOK.Enabled = ultraComboEditorSelectedContact.Value != null;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion 
      
        #region ultraComboEditorGroup_ValueChanged
        private void ultraComboEditorGroup_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, choosing a group with 12 members changes the second option to read
                // that group with 12.
                int count = Utilities.MainForm.Contacts.GetContactsInGroup(ultraComboEditorGroup.Text).Count;
                ultraOptionWhichContacts.Items[1].DisplayText = 
                    string.Format(SR.GetString("THE_GROUP_N"), count);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion 

        #region ultraOptionWhichContacts_ValueChanged
        private void ultraOptionWhichContacts_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                switch(ultraOptionWhichContacts.CheckedIndex)
                {
                    case 0:
                        ultraComboEditorSelectedContact.Enabled = true;
                        ultraComboEditorGroup.Enabled = false;
                        break;
                    case 1:
                        ultraComboEditorSelectedContact.Enabled = false;
                        ultraComboEditorGroup.Enabled = true;
                        break;
                    case 2:
                        ultraComboEditorSelectedContact.Enabled = false;
                        ultraComboEditorGroup.Enabled = false;
                        break;
                }
                // Persisted as the raw index, which the constructor reads back into CheckedIndex
                // next time.
                ProgramSettings.ExportWhichContacts = ultraOptionWhichContacts.CheckedIndex;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion 

        #region ultraOptionSetExportTo_ValueChanged
        private void ultraOptionSetExportTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Persisted as the raw index; ExportType maps it to ContactExportType.
                ProgramSettings.ExportContactFormat = ultraOptionSetExportTo.CheckedIndex;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion 
      
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and each editor is wrapped in BeginInit and EndInit so that all
        /// properties apply together; scope defaults to index 2 and format to 1 until the
        /// constructor loads the saved settings.
        /// </summary>
        void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContactExport));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraComboEditorGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorSelectedContact = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraOptionWhichContacts = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabelWhichContacts = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBoxImport = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelExportFormat = new Infragistics.Win.Misc.UltraLabel();
            this.ultraOptionSetExportTo = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSelectedContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionWhichContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetExportTo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Enabled = false;
            this.ultraButtonOK.Location = new System.Drawing.Point(307, 291);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 7;
            this.ultraButtonOK.Text = "OK";
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBox.Controls.Add(this.ultraComboEditorGroup);
            this.ultraGroupBox.Controls.Add(this.ultraComboEditorSelectedContact);
            this.ultraGroupBox.Controls.Add(this.ultraOptionWhichContacts);
            this.ultraGroupBox.Controls.Add(this.ultraLabelWhichContacts);
            this.ultraGroupBox.Controls.Add(this.ultraPictureBoxImport);
            this.ultraGroupBox.Controls.Add(this.ultraLabelExportFormat);
            this.ultraGroupBox.Controls.Add(this.ultraOptionSetExportTo);
            this.ultraGroupBox.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBox.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(495, 329);
            this.ultraGroupBox.TabIndex = 8;
            // 
            // ultraComboEditorGroup
            // 
            this.ultraComboEditorGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorGroup.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.ultraComboEditorGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorGroup.Enabled = false;
            this.ultraComboEditorGroup.Location = new System.Drawing.Point(175, 64);
            this.ultraComboEditorGroup.MaxDropDownItems = 16;
            this.ultraComboEditorGroup.Name = "ultraComboEditorGroup";
            this.ultraComboEditorGroup.Size = new System.Drawing.Size(217, 21);
            this.ultraComboEditorGroup.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorGroup.TabIndex = 3;
            this.ultraComboEditorGroup.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorGroup.ValueChanged += new System.EventHandler(this.ultraComboEditorGroup_ValueChanged);
            // 
            // ultraComboEditorSelectedContact
            // 
            this.ultraComboEditorSelectedContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorSelectedContact.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorSelectedContact.Enabled = false;
            this.ultraComboEditorSelectedContact.LimitToList = true;
            this.ultraComboEditorSelectedContact.Location = new System.Drawing.Point(175, 42);
            this.ultraComboEditorSelectedContact.MaxDropDownItems = 16;
            this.ultraComboEditorSelectedContact.Name = "ultraComboEditorSelectedContact";
            this.ultraComboEditorSelectedContact.Size = new System.Drawing.Size(217, 21);
            this.ultraComboEditorSelectedContact.TabIndex = 2;
            this.ultraComboEditorSelectedContact.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorSelectedContact.ValueChanged += new System.EventHandler(this.ultraComboEditorSelectedContact_ValueChanged);
            // 
            // ultraOptionWhichContacts
            // 
            this.ultraOptionWhichContacts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionWhichContacts.CheckedIndex = 2;
            valueListItem1.DataValue = "Selected contact";
            valueListItem2.DataValue = "The group";
            valueListItem2.DisplayText = "";
            valueListItem3.DataValue = "All contacts";
            this.ultraOptionWhichContacts.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraOptionWhichContacts.ItemSpacingVertical = 7;
            this.ultraOptionWhichContacts.Location = new System.Drawing.Point(22, 43);
            this.ultraOptionWhichContacts.Name = "ultraOptionWhichContacts";
            this.ultraOptionWhichContacts.Size = new System.Drawing.Size(227, 94);
            this.ultraOptionWhichContacts.TabIndex = 1;
            this.ultraOptionWhichContacts.Text = "All contacts";
            this.ultraOptionWhichContacts.ValueChanged+=new EventHandler(ultraOptionWhichContacts_ValueChanged);
            // 
            // ultraLabelWhichContacts
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelWhichContacts.Appearance = appearance5;
            this.ultraLabelWhichContacts.AutoSize = true;
            this.ultraLabelWhichContacts.Location = new System.Drawing.Point(12, 23);
            this.ultraLabelWhichContacts.Name = "ultraLabelWhichContacts";
            this.ultraLabelWhichContacts.Size = new System.Drawing.Size(198, 14);
            this.ultraLabelWhichContacts.TabIndex = 0;
            this.ultraLabelWhichContacts.Text = "Which contacts do you want to export?";
            // 
            // ultraPictureBoxImport
            // 
            this.ultraPictureBoxImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBoxImport.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxImport.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxImport.Image = ((object)(resources.GetObject("ultraPictureBoxImport.Image")));
            this.ultraPictureBoxImport.Location = new System.Drawing.Point(403, 12);
            this.ultraPictureBoxImport.Name = "ultraPictureBoxImport";
            this.ultraPictureBoxImport.Size = new System.Drawing.Size(80, 80);
            this.ultraPictureBoxImport.TabIndex = 4;
            // 
            // ultraLabelExportFormat
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelExportFormat.Appearance = appearance1;
            this.ultraLabelExportFormat.AutoSize = true;
            this.ultraLabelExportFormat.Location = new System.Drawing.Point(12, 157);
            this.ultraLabelExportFormat.Name = "ultraLabelExportFormat";
            this.ultraLabelExportFormat.Size = new System.Drawing.Size(112, 14);
            this.ultraLabelExportFormat.TabIndex = 5;
            this.ultraLabelExportFormat.Text = "Which export format?";
            // 
            // ultraOptionSetExportTo
            // 
            this.ultraOptionSetExportTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetExportTo.CheckedIndex = 1;
            valueListItem4.DataValue = "Google CSV format";
            valueListItem5.DataValue = "Outlook CSV format";
            valueListItem5.DisplayText = "";
            this.ultraOptionSetExportTo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.ultraOptionSetExportTo.ItemSpacingVertical = 7;
            this.ultraOptionSetExportTo.Location = new System.Drawing.Point(22, 177);
            this.ultraOptionSetExportTo.Name = "ultraOptionSetExportTo";
            this.ultraOptionSetExportTo.Size = new System.Drawing.Size(461, 94);
            this.ultraOptionSetExportTo.TabIndex = 6;
            this.ultraOptionSetExportTo.Text = "Outlook CSV format";
            this.ultraOptionSetExportTo.ValueChanged+=new EventHandler(ultraOptionSetExportTo_ValueChanged);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(398, 291);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 8;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // FormContactExport
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(495, 329);
            this.Controls.Add(this.ultraGroupBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContactExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Export Contacts";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSelectedContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionWhichContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetExportTo)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// All of these are created in InitializeComponent and must not be used before it runs.
        /// </summary>
        private UltraGroupBox ultraGroupBox;
        private UltraButton ultraButtonCancel;
        private UltraButton ultraButtonOK;
        private UltraLabel ultraLabelExportFormat;
        private UltraOptionSet ultraOptionSetExportTo;
        private UltraOptionSet ultraOptionWhichContacts;
        private UltraLabel ultraLabelWhichContacts;
        private UltraComboEditor ultraComboEditorSelectedContact;
        private UltraComboEditor ultraComboEditorGroup;
        private UltraPictureBox ultraPictureBoxImport;
        #endregion
    }
}
