/*
 * A modal dialog lists the given custom fields in a sorted combo box and preselects either the
 * first field or a named default. On OK it stores the chosen field's UID in DeletedFieldId and
 * closes with DialogResult.OK. The caller reads DeletedFieldId after the dialog closes. It stays
 * empty after Cancel or Escape, or when no field was accepted. Load fits the combo beside the
 * label, and Dispose unhooks the OK and Load handlers before disposing designer components.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Dialog that lets the user pick one custom field of a contact or task.
    /// </summary>
    public class FormDeleteCustomField : LocalizableForm
    {
        /// <summary>
        /// Holds the UID of the accepted field, or an empty string when OK never accepted one.
        /// </summary>
        public string DeletedFieldId
        {
            get { return m_deletedFieldId; }
        }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private string m_deletedFieldId = "";
        
        /// <summary>
        /// Whether we have a contact or todo data item
        /// </summary>
        private DataType m_dataType = DataType.DATA_CONTACT;

        /// <summary>
        /// InitializeComponent must run first, because InitializeStrings and the item loop both use
        /// the controls it creates. customFields is enumerated, so it must not be null.
        /// </summary>
        public FormDeleteCustomField(CustomFieldList customFields, DataType dataType, string defaultFieldName)
        {
            InitializeComponent();
            InitializeStrings();

            foreach (CustomField field in customFields.Fields)
            {
                // Each item keeps the CustomField itself as its value and shows its name. The
                // combo sorts ascending, so items appear in name order, not list order.
                this.ultraComboEditorFieldName.Items.Add(field, field.Name);
            }

            // With no fields there is no selection and OK is disabled, leaving only Cancel or
            // Escape.
            if (this.ultraComboEditorFieldName.Items.Count > 0)
                this.ultraComboEditorFieldName.SelectedIndex = 0;
            else
                this.ultraButtonOK.Enabled = false;

            // Runs after the first item is selected, so a non-empty default name replaces that
            // choice. A null defaultFieldName throws here.
            if (defaultFieldName.Length > 0)
                this.ultraComboEditorFieldName.Text = defaultFieldName;

            m_dataType = dataType;
        }

        protected override void InitializeStrings()
        {
            // When string resources are not ready, the English captions set in InitializeComponent
            // stay in place.
            if (SR.IsInitialized)
            {
                this.ultraButtonCancel.Text = SR.GetString("CANCEL");
                this.ultraButtonOK.Text = SR.GetString("OK");
                this.ultraLabel1.Text = SR.GetString("FIELD_NAME_LABEL");
                this.Text = SR.GetString("DELETE_CUSTOM_FIELD");
            }
        }

        /// <summary>
        /// Takes the chosen field as the one to delete (<see cref="DeletedFieldId"/>) and closes
        /// the dialog with OK.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // The Enter key also reaches this handler, because the form's AcceptButton is the OK
            // button.
            try
            {
                // When Value holds anything other than a CustomField, the cast gives null and the
                // dialog stays open with nothing stored.
                CustomField field = this.ultraComboEditorFieldName.Value as CustomField;
                if (field != null)
                {
                    m_deletedFieldId = field.UID;
                    // Setting DialogResult ends ShowDialog with OK for the caller, and Close then
                    // shuts the form.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormDeleteCustomField_Load(object sender, EventArgs e)
        {
            try
            {
                // Stretches the combo from 2 px after the label to Cancel's right edge. With
                // designer sizes the label ends at 12 + 63 = 75, so Left = 77 and Width = 320 - 77
                // = 243.
                this.ultraComboEditorFieldName.Left = this.ultraLabel1.Right + 2;
                this.ultraComboEditorFieldName.Width = this.ultraButtonCancel.Right - this.ultraComboEditorFieldName.Left;
            }
            catch (Exception ex)
            {
                // Layout failures are shown to the user and the form still opens.
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormDeleteCustomField_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form first and closes it as Cancel.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // This gives the same result as the Cancel button, which closes the dialog through
                // its own DialogResult property without any handler.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Failures while unhooking are ignored so the disposal below still runs.
            try
            {
                this.ultraButtonOK.Click -= new System.EventHandler(this.ultraButtonOK_Click);
                this.Load -= new System.EventHandler(this.FormDeleteCustomField_Load);
            }
            catch { }

            // disposing is false on a finalizer call, so designer components are left alone and
            // only base disposal runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer generated code


        /// <summary>
        /// InitializeComponent never assigns this container, so it can stay null, and Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBoxMain;
        private UltraButton ultraButtonCancel;
        private UltraButton ultraButtonOK;
        /// <summary>
        /// AutoSize is on, so a localized caption changes the label's width, and Load positions the
        /// combo from its Right edge.
        /// </summary>
        private UltraLabel ultraLabel1;
        /// <summary>
        /// The combo uses DropDown style with SuggestAppend, so it accepts typed text. This is how
        /// the constructor's default name sets the choice through Text.
        /// </summary>
        private UltraComboEditor ultraComboEditorFieldName;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Appearance appearance15 = new Appearance();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraComboEditorFieldName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RaisedInner;
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorFieldName);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(332, 107);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraComboEditorFieldName
            // 
            this.ultraComboEditorFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorFieldName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFieldName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorFieldName.Location = new System.Drawing.Point(108, 12);
            this.ultraComboEditorFieldName.MaxDropDownItems = 16;
            this.ultraComboEditorFieldName.Name = "ultraComboEditorFieldName";
            this.ultraComboEditorFieldName.Size = new System.Drawing.Size(212, 21);
            this.ultraComboEditorFieldName.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorFieldName.TabIndex = 3;
            this.ultraComboEditorFieldName.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(235, 69);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 5;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.Location = new System.Drawing.Point(144, 69);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 4;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraLabel1
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance15;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Field name:";
            // 
            // FormDeleteCustomField
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 107);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleteCustomField";
            this.ShowInTaskbar = false;
            this.Text = "Delete Custom Field";
            this.Load += new System.EventHandler(this.FormDeleteCustomField_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDeleteCustomField_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
