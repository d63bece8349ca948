/*
 * Runs a modal dialog that collects a name and a type for a new custom field and hands back a
 * filled CustomField. The constructor builds the controls and localizes their texts, then selects
 * Text, which fires the type-change handler. That handler shows at most one format or value-list
 * editor under the type combo and keeps Type on a working instance current. OK, or Enter in the
 * name box, checks the trimmed name against the caller's list, builds a fresh CustomField from the
 * type, the matching editor, a new GUID and a timestamp, and closes with OK. Escape or Cancel
 * closes without building anything.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Data;


namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Derives from LocalizableForm and supplies InitializeStrings, which its own constructor calls
    /// once the controls exist.
    /// </summary>
    public class FormNewCustomField : Pribedex.Applications.Selmezo.LocalizableForm
    {
        private System.ComponentModel.IContainer components;
	    /// <summary>
	    /// Replaced in the constructor by the caller's list and only read, by the duplicate-name
	    /// test in the OK handler. A null argument would make that test throw, which the handler's
	    /// catch reports while the dialog stays open.
	    /// </summary>
	    private Data.CustomFieldList				m_existingFields		 = new Data.CustomFieldList();
        /// <summary>
        /// Working result: the type handler writes Type into it while the user picks, and the OK
        /// handler swaps in a new instance built from the final choices.
        /// </summary>
        private Data.CustomField                    m_customField            = new Data.CustomField();

        public FormNewCustomField(Data.CustomFieldList customFields)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into combo items and controls
            // that exist only after that call.
            InitializeStrings();

            m_existingFields = customFields;
            // Setting the type here raises ValueChanged, which hides every format and value-list
            // control for the Text type.
            ultraComboEditorFieldType.Value = "Text";
            // Each format combo starts on its first item so that its Value is never null when OK
            // reads Value.ToString(). With no selection that call would throw, and the error
            // handler would show the exception instead of closing the dialog.
            ultraComboEditorFormatDate.SelectedIndex = 0;
            ultraComboEditorFormatDateTime.SelectedIndex = 0;
            ultraComboEditorFormatNumber.SelectedIndex = 0;
            ultraComboEditorFormatPercent.SelectedIndex = 0;
        }

        /// <summary>
        /// The value is meaningful only after the dialog closes with DialogResult.OK. Before that,
        /// it holds the initial or type-handler instance.
        /// </summary>
        public Data.CustomField CustomField
        {
            get
            {
                return m_customField;
            }
        }

        /// <summary>
        /// Changes only display texts, never DataValue, so both switch statements, which match
        /// DataValue strings, behave the same in every language.
        /// </summary>
        protected override void InitializeStrings()
        {
            // When strings are not loaded, the designer's English texts stay in place.
            if (SR.IsInitialized)
            {
                // These indexes follow the designer's AddRange order, not the sorted display
                // order, so reordering items there shifts every label. Index 9 is not relabelled
                // and keeps its own text.
                ultraComboEditorFieldType.Items[0].DisplayText = SR.GetString("CURRENCY");
                ultraComboEditorFieldType.Items[1].DisplayText = SR.GetString("DATE");
                ultraComboEditorFieldType.Items[2].DisplayText = SR.GetString("DATE_AND_TIME");
                ultraComboEditorFieldType.Items[3].DisplayText = SR.GetString("DURATION");
                ultraComboEditorFieldType.Items[4].DisplayText = SR.GetString("INTEGER");
                ultraComboEditorFieldType.Items[5].DisplayText = SR.GetString("NUMBER");
                ultraComboEditorFieldType.Items[6].DisplayText = SR.GetString("PERCENT");
                ultraComboEditorFieldType.Items[7].DisplayText = SR.GetString("TEXT");
                ultraComboEditorFieldType.Items[8].DisplayText = SR.GetString("TIME");
                ultraComboEditorFieldType.Items[10].DisplayText = SR.GetString("VALUE_LIST");
                ultraComboEditorFieldType.Items[11].DisplayText = SR.GetString("YES_NO");

                ultraButtonCancel.Text = SR.GetString("CANCEL");
                ultraButtonOK.Text = SR.GetString("OK");
                ultraLabel2.Text = SR.GetString("FIELD_TYPE_LABEL");
                ultraLabel1.Text = SR.GetString("FIELD_NAME_LABEL");
                this.Text = SR.GetString("NEW_CUSTOM_FIELD");

                // The clock is read once so that all date and date-time samples show the same
                // moment.
                DateTime actualDateTime = DateTime.Now;
                // Number samples under en-US rules: N2 shows 1,234.57, F0 shows 1235 and E2 shows
                // 1.23E+003.
                double actualDouble = 1234.56789;
                // Percent formats multiply by 100, so P1 turns this sample into 12.3 with a
                // percent sign and P0 into 12.
                double actualDouble2 = 0.123456789;

                // Each item's display text is its format applied to a sample value. For example,
                // "N2" on 1234.56789 gives "1,234.57" under en-US, so the user picks by example
                // rather than by format code.
                foreach (Infragistics.Win.ValueListItem item in ultraComboEditorFormatDate.Items)
                {
                    // Only the shown text changes; the pattern stored on OK is still the
                    // DataValue, such as d or D, not this sample.
                    item.DisplayText = actualDateTime.ToString(item.DataValue.ToString());
                }
                foreach (Infragistics.Win.ValueListItem item in ultraComboEditorFormatDateTime.Items)
                {
                    item.DisplayText = actualDateTime.ToString(item.DataValue.ToString());
                }
                foreach (Infragistics.Win.ValueListItem item in ultraComboEditorFormatNumber.Items)
                {
                    item.DisplayText = actualDouble.ToString(item.DataValue.ToString());
                }
                foreach (Infragistics.Win.ValueListItem item in ultraComboEditorFormatPercent.Items)
                {
                    item.DisplayText = actualDouble2.ToString(item.DataValue.ToString());
                }

                // This replaces the designer's English hint with the localized one.
                ultraTextEditorValueList.NullText = SR.GetString("USE_SEMICOLONS_TO_SEPARATE_VALUES");


            }
        }
        /// <summary>
        /// Any exception inside is caught below and shown through ErrorHandler; DialogResult is
        /// then left unset, so the dialog stays open for another try.
        /// </summary>
        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The name is trimmed, so a name of only spaces counts as missing and the dialog
                // stays open.
                string fieldName = ultraTextEditorFieldName.Text.Trim();
                if (fieldName.Length == 0)
                {
                    FormMessageBox.Show(this, SR.GetString("CUSTOM_FIELD_NAME_WAS_NOT_SPECIFIED"), SR.GetString("FIELD_NAME_MISSING"), MessageBoxButtons.OK);
                    return;
                }
                else if (m_existingFields.Fields.Exists(field => field.Name == fieldName))
                {
                    // A name the list already has stays refused, and the dialog stays open.
                    FormMessageBox.Show(this, SR.GetString("CUSTOM_FIELD_NAME_ALREADY_EXISTS"), SR.GetString("NEW_CUSTOM_FIELD"), MessageBoxButtons.OK);
                    // The test above uses string ==, an exact ordinal match, so Notes and notes
                    // count as different names; existing names are compared as stored, without
                    // trimming.
                    return;
                }
                else
                {
                    // A fresh instance is built on every confirmed OK, so the result carries only
                    // what this block sets. Values set earlier by the type handler are replaced.
                    m_customField = new Data.CustomField();
                    // The stored name is the trimmed one, so typing "  Notes " saves Notes.
                    m_customField.Name = fieldName;
                    // These cases must match the designer DataValue strings exactly. There is no
                    // default branch, so an unmatched value leaves Type and Format as a new
                    // CustomField sets them.
                    switch (ultraComboEditorFieldType.Value.ToString())
                    {
			            case "Currency":
				            m_customField.Type = Data.CustomFieldTypeEnum.Currency;
				            // Currency gets a fixed C format; no combo is offered for it.
				            m_customField.Format = "C";
				            break;
			            case "Text":
				            m_customField.Type = Data.CustomFieldTypeEnum.Text;
				            break;
			            case "Number":
				            m_customField.Type = Data.CustomFieldTypeEnum.Number;
				            // Only the combo for the chosen type is read. A choice left in
				            // another, hidden combo, such as N2 picked before switching to Date,
				            // is ignored.
				            m_customField.Format = ultraComboEditorFormatNumber.Value.ToString();
				            break;
			            case "Integer":
				            // Integer, Text, Yes/No, URL and Duration set no Format here, so it
				            // keeps whatever a new CustomField starts with.
				            m_customField.Type = Data.CustomFieldTypeEnum.Integer;
				            break;
			            case "Percent":
				            m_customField.Type = Data.CustomFieldTypeEnum.Percent;
				            m_customField.Format = ultraComboEditorFormatPercent.Value.ToString();
				            break;
			            case "Yes/No":
				            m_customField.Type = Data.CustomFieldTypeEnum.YesNo;
				            break;
			            case "URL":
				            m_customField.Type = Data.CustomFieldTypeEnum.URL;
				            break;
			            case "Date":
				            m_customField.Type = Data.CustomFieldTypeEnum.Date;
				            m_customField.Format = ultraComboEditorFormatDate.Value.ToString();
				            break;
			            case "Time":
				            m_customField.Type = Data.CustomFieldTypeEnum.Time;
				            m_customField.Format = "t"; //cannont be changed
				            break;
			            case "Date and Time":
				            m_customField.Type = Data.CustomFieldTypeEnum.DateTime;
				            m_customField.Format = ultraComboEditorFormatDateTime.Value.ToString();
				            break;
			            case "Duration":
				            m_customField.Type = Data.CustomFieldTypeEnum.Duration;
				            break;
			            case "Value List":
				            m_customField.Type = Data.CustomFieldTypeEnum.ValueList;
				            // The raw text is stored as the format, semicolons included. It is
				            // neither split nor checked here, so an empty list is accepted.
				            m_customField.Format = ultraTextEditorValueList.Text;
				            break;
                    }

                    // Each confirmed field gets a new unique ID and a creation timestamp in ticks.
                    m_customField.UID = Guid.NewGuid().ToString();
                    m_customField.TimeStampTicks = Pribedex.Applications.Selmezo.Utilities.GetCurrentTimestamp().Ticks;

                    // DialogResult is set before Close so ShowDialog returns OK, the signal for
                    // the caller to read CustomField.
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorFieldName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Enter in the name box runs the same checks and build as clicking OK, including
                // the message boxes that keep the dialog open.
                if (e.KeyCode == Keys.Return)
                {
                    // The handler never reads its event arguments, so passing null is harmless.
                    this.ultraButtonOK_Click(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormNewCustomField_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Escape even while a child editor has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // On cancel m_customField is not rebuilt; it still holds the working instance,
                // carrying the Type of the last selection, and this dialog has assigned it no
                // name, UID or timestamp.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Runs once from the constructor when Text is selected and again on every type change. Its
        /// Type writes reach only the working instance; OK sets Type again on the new instance it
        /// builds.
        /// </summary>
        private void ultraComboEditorFieldType_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // All editors share the same location, so every one is hidden before at most one
                // is shown again. This keeps two editors from overlapping.
                ultraComboEditorFormatNumber.Visible = false;
                ultraComboEditorFormatPercent.Visible = false;
                ultraComboEditorFormatDate.Visible = false;
                ultraComboEditorFormatDateTime.Visible = false;
                ultraLabelFormatOrValues.Visible = false;
                ultraTextEditorValueList.Visible = false;

                // Five of the twelve types show an editor: Number, Percent, Date, Date and Time,
                // and Value List. The other seven, Time included, leave them all hidden, as does a
                // value that matches no case.
                switch(ultraComboEditorFieldType.Value.ToString())
                {
			        case "Currency":
				        m_customField.Type = Data.CustomFieldTypeEnum.Currency;
				        break;
			        case "Text":
				        m_customField.Type = Data.CustomFieldTypeEnum.Text;
				        break;
			        case "Number":
				        ultraLabelFormatOrValues.Visible				 = true;
				        ultraComboEditorFormatNumber.Visible		     = true;
				        // The one label serves both roles: Format: for the four format combos and
				        // Values: for the value-list box.
				        ultraLabelFormatOrValues.Text					 = SR.GetString("FORMAT") + ":";
				        m_customField.Type = Data.CustomFieldTypeEnum.Number;
				        break;
			        case "Integer":
				        m_customField.Type = Data.CustomFieldTypeEnum.Integer;
				        break;
			        case "Percent":
				        ultraLabelFormatOrValues.Visible				 = true;
				        ultraComboEditorFormatPercent.Visible			 = true;
				        ultraLabelFormatOrValues.Text					 = SR.GetString("FORMAT") + ":";
				        m_customField.Type = Data.CustomFieldTypeEnum.Percent;
				        break;
			        case "Yes/No":
				        m_customField.Type = Data.CustomFieldTypeEnum.YesNo;
				        break;
			        case "URL":
				        m_customField.Type = Data.CustomFieldTypeEnum.URL;
				        break;
			        case "Date":
				        ultraLabelFormatOrValues.Visible				 = true;
				        ultraComboEditorFormatDate.Visible			     = true;
				        ultraLabelFormatOrValues.Text					 = SR.GetString("FORMAT") + ":";
				        m_customField.Type = Data.CustomFieldTypeEnum.Date;
				        break;
			        case "Time":
				        m_customField.Type = Data.CustomFieldTypeEnum.Time;
				        break;
			        case "Date and Time":
				        ultraLabelFormatOrValues.Visible				 = true;
				        ultraComboEditorFormatDateTime.Visible			 = true;
				        ultraLabelFormatOrValues.Text					 = SR.GetString("FORMAT") + ":";
				        m_customField.Type = Data.CustomFieldTypeEnum.DateTime;
				        break;
			        case "Duration":
				        m_customField.Type = Data.CustomFieldTypeEnum.Duration;
				        break;
			        case "Value List":
				        ultraLabelFormatOrValues.Visible				 = true;
				        ultraTextEditorValueList.Visible			     = true;
				        ultraLabelFormatOrValues.Text					 = SR.GetString("VALUES") + ":";
				        m_customField.Type = Data.CustomFieldTypeEnum.ValueList;
				        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four format combos and the value-list box all sit at (118, 66) with the same size
        /// and start hidden, which is why the type handler hides them all before showing one.
        /// Cancel carries DialogResult.Cancel, so it closes the form without a handler, and OK is
        /// the AcceptButton.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraComboEditorFormatPercent = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorFormatNumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorFormatDate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorFormatDateTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTextEditorValueList = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelFormatOrValues = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorFieldName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraComboEditorFieldType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorValueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorFormatPercent);
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorFormatNumber);
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorFormatDate);
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorFormatDateTime);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorValueList);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelFormatOrValues);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorFieldName);
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorFieldType);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel2);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(332, 136);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraComboEditorFormatPercent
            // 
            this.ultraComboEditorFormatPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatPercent.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFormatPercent.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "P";
            valueListItem2.DataValue = "P0";
            valueListItem3.DataValue = "P1";
            valueListItem4.DataValue = "P2";
            valueListItem5.DataValue = "P3";
            this.ultraComboEditorFormatPercent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.ultraComboEditorFormatPercent.Location = new System.Drawing.Point(118, 66);
            this.ultraComboEditorFormatPercent.MaxDropDownItems = 16;
            this.ultraComboEditorFormatPercent.Name = "ultraComboEditorFormatPercent";
            this.ultraComboEditorFormatPercent.Size = new System.Drawing.Size(202, 21);
            this.ultraComboEditorFormatPercent.TabIndex = 5;
            this.ultraComboEditorFormatPercent.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatPercent.Visible = false;
            // 
            // ultraComboEditorFormatNumber
            // 
            this.ultraComboEditorFormatNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatNumber.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFormatNumber.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem6.DataValue = "G";
            valueListItem7.DataValue = "N0";
            valueListItem8.DataValue = "N1";
            valueListItem9.DataValue = "N2";
            valueListItem10.DataValue = "N3";
            valueListItem11.DataValue = "N4";
            valueListItem12.DataValue = "F0";
            valueListItem13.DataValue = "F1";
            valueListItem14.DataValue = "F2";
            valueListItem15.DataValue = "F3";
            valueListItem16.DataValue = "F4";
            valueListItem17.DataValue = "E0";
            valueListItem18.DataValue = "E1";
            valueListItem19.DataValue = "E2";
            valueListItem20.DataValue = "E3";
            this.ultraComboEditorFormatNumber.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.ultraComboEditorFormatNumber.Location = new System.Drawing.Point(118, 66);
            this.ultraComboEditorFormatNumber.MaxDropDownItems = 16;
            this.ultraComboEditorFormatNumber.Name = "ultraComboEditorFormatNumber";
            this.ultraComboEditorFormatNumber.Size = new System.Drawing.Size(202, 21);
            this.ultraComboEditorFormatNumber.TabIndex = 5;
            this.ultraComboEditorFormatNumber.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatNumber.Visible = false;
            // 
            // ultraComboEditorFormatDate
            // 
            this.ultraComboEditorFormatDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatDate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem21.DataValue = "d";
            valueListItem22.DataValue = "D";
            this.ultraComboEditorFormatDate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22});
            this.ultraComboEditorFormatDate.LimitToList = true;
            this.ultraComboEditorFormatDate.Location = new System.Drawing.Point(118, 66);
            this.ultraComboEditorFormatDate.Name = "ultraComboEditorFormatDate";
            this.ultraComboEditorFormatDate.Size = new System.Drawing.Size(202, 21);
            this.ultraComboEditorFormatDate.TabIndex = 5;
            this.ultraComboEditorFormatDate.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatDate.Visible = false;
            // 
            // ultraComboEditorFormatDateTime
            // 
            this.ultraComboEditorFormatDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatDateTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem23.DataValue = "g";
            valueListItem24.DataValue = "f";
            this.ultraComboEditorFormatDateTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24});
            this.ultraComboEditorFormatDateTime.LimitToList = true;
            this.ultraComboEditorFormatDateTime.Location = new System.Drawing.Point(118, 66);
            this.ultraComboEditorFormatDateTime.Name = "ultraComboEditorFormatDateTime";
            this.ultraComboEditorFormatDateTime.Size = new System.Drawing.Size(202, 21);
            this.ultraComboEditorFormatDateTime.TabIndex = 5;
            this.ultraComboEditorFormatDateTime.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatDateTime.Visible = false;
            // 
            // ultraTextEditorValueList
            // 
            this.ultraTextEditorValueList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraTextEditorValueList.Location = new System.Drawing.Point(118, 66);
            this.ultraTextEditorValueList.Name = "ultraTextEditorValueList";
            this.ultraTextEditorValueList.NullText = "Use semicolons to separate values.";
            appearance43.FontData.ItalicAsString = "True";
            appearance43.ForeColor = System.Drawing.Color.DarkGray;
            this.ultraTextEditorValueList.NullTextAppearance = appearance43;
            this.ultraTextEditorValueList.Size = new System.Drawing.Size(202, 21);
            this.ultraTextEditorValueList.TabIndex = 5;
            this.ultraTextEditorValueList.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorValueList.Visible = false;
            // 
            // ultraLabelFormatOrValues
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFormatOrValues.Appearance = appearance44;
            this.ultraLabelFormatOrValues.AutoSize = true;
            this.ultraLabelFormatOrValues.Location = new System.Drawing.Point(12, 70);
            this.ultraLabelFormatOrValues.Name = "ultraLabelFormatOrValues";
            this.ultraLabelFormatOrValues.Size = new System.Drawing.Size(43, 14);
            this.ultraLabelFormatOrValues.TabIndex = 4;
            this.ultraLabelFormatOrValues.Text = "Format:";
            this.ultraLabelFormatOrValues.Visible = false;
            // 
            // ultraTextEditorFieldName
            // 
            this.ultraTextEditorFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraTextEditorFieldName.Location = new System.Drawing.Point(118, 12);
            this.ultraTextEditorFieldName.Name = "ultraTextEditorFieldName";
            this.ultraTextEditorFieldName.Size = new System.Drawing.Size(202, 21);
            this.ultraTextEditorFieldName.TabIndex = 1;
            this.ultraTextEditorFieldName.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorFieldName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTextEditorFieldName_KeyDown);
            // 
            // ultraComboEditorFieldType
            // 
            this.ultraComboEditorFieldType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFieldType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFieldType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem25.DataValue = "Currency";
            valueListItem26.DataValue = "Date";
            valueListItem27.DataValue = "Date and Time";
            valueListItem28.DataValue = "Duration";
            valueListItem29.DataValue = "Integer";
            valueListItem30.DataValue = "Number";
            valueListItem31.DataValue = "Percent";
            valueListItem32.DataValue = "Text";
            valueListItem33.DataValue = "Time";
            valueListItem34.DataValue = "URL";
            valueListItem35.DataValue = "Value List";
            valueListItem36.DataValue = "Yes/No";
            this.ultraComboEditorFieldType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36});
            this.ultraComboEditorFieldType.Location = new System.Drawing.Point(118, 39);
            this.ultraComboEditorFieldType.MaxDropDownItems = 16;
            this.ultraComboEditorFieldType.Name = "ultraComboEditorFieldType";
            this.ultraComboEditorFieldType.Size = new System.Drawing.Size(202, 21);
            this.ultraComboEditorFieldType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorFieldType.TabIndex = 3;
            this.ultraComboEditorFieldType.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFieldType.ValueChanged += new System.EventHandler(this.ultraComboEditorFieldType_ValueChanged);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(235, 98);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 7;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.Location = new System.Drawing.Point(144, 98);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 6;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraLabel2
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance46;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 43);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Field type:";
            // 
            // ultraLabel1
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance47;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Field name:";
            // 
            // FormNewCustomField
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 136);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewCustomField";
            this.ShowInTaskbar = false;
            this.Text = "New Custom Field";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormNewCustomField_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorValueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion //Windows Form Designer generated code
        
        /// <summary>
        /// Fills the whole client area and holds every other control.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Its item DataValues, such as Date and Time or Yes/No, are the keys both switch
        /// statements match.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFieldType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorFieldName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFormatOrValues;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorValueList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatNumber;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatDateTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatPercent;
    }
}
