/*
 * Shows a fixed-size dialog that reports an error met while processing an iCalendar file, with the
 * message in a read-only multiline box and a link label offering to run a validator. The
 * constructor builds the controls, then swaps in localized strings, and then writes the caller's
 * message, so that message is never overwritten. A static flag set on construction and cleared on
 * close lets callers check IsDisplayed before opening another dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo {
    public class FormErrorImporting: LocalizableForm {
        #region Members
        /// <summary>
        /// Static, so it is shared by every instance: true from construction until the FormClosed
        /// handler runs.
        /// </summary>
        private static bool m_displayed = false;
        #endregion

        #region Visual Objects
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBoxMain;
        private UltraButton ultraButtonClose;
        private UltraLabel ultraLabelError;
        private UltraTextEditor ultraTextEditorError;
        private UltraButton ultraButtonValidate;
        private UltraFormattedLinkLabel ultraFormattedLinkLabelSupport;

        private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorImporting));
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonValidate = new Infragistics.Win.Misc.UltraButton();
			this.ultraTextEditorError = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabelError = new Infragistics.Win.Misc.UltraLabel();
			this.ultraFormattedLinkLabelSupport = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorError)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonValidate);
			this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorError);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonClose);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabelError);
			this.ultraGroupBoxMain.Controls.Add(this.ultraFormattedLinkLabelSupport);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(494, 290);
			this.ultraGroupBoxMain.TabIndex = 0;
			// 
			// ultraButtonValidate
			// 
			this.ultraButtonValidate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ultraButtonValidate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonValidate.Location = new System.Drawing.Point(306, 252);
			this.ultraButtonValidate.Name = "ultraButtonValidate";
			this.ultraButtonValidate.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonValidate.TabIndex = 3;
			this.ultraButtonValidate.Text = "&Validate";
			this.ultraButtonValidate.Click += new System.EventHandler(this.ultraButtonValidate_Click);
			// 
			// ultraTextEditorError
			// 
			this.ultraTextEditorError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.ultraTextEditorError.AutoSize = false;
			this.ultraTextEditorError.Location = new System.Drawing.Point(12, 34);
			this.ultraTextEditorError.Multiline = true;
			this.ultraTextEditorError.Name = "ultraTextEditorError";
			this.ultraTextEditorError.ReadOnly = true;
			this.ultraTextEditorError.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.ultraTextEditorError.Size = new System.Drawing.Size(470, 146);
			this.ultraTextEditorError.TabIndex = 1;
			this.ultraTextEditorError.Text = "Error text here.";
			this.ultraTextEditorError.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			// 
			// ultraButtonClose
			// 
			this.ultraButtonClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonClose.Location = new System.Drawing.Point(397, 252);
			this.ultraButtonClose.Name = "ultraButtonClose";
			this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonClose.TabIndex = 4;
			this.ultraButtonClose.Text = "Close";
			this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
			// 
			// ultraLabelError
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.TextVAlignAsString = "Middle";
			this.ultraLabelError.Appearance = appearance1;
			this.ultraLabelError.AutoSize = true;
			this.ultraLabelError.Location = new System.Drawing.Point(12, 12);
			this.ultraLabelError.Name = "ultraLabelError";
			this.ultraLabelError.Size = new System.Drawing.Size(315, 14);
			this.ultraLabelError.TabIndex = 0;
			this.ultraLabelError.Text = "An error was encountered while processing an iCalendar file...";
			// 
			// ultraFormattedLinkLabelSupport
			// 
			this.ultraFormattedLinkLabelSupport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.FontData.BoldAsString = "False";
			appearance2.FontData.ItalicAsString = "False";
			appearance2.FontData.Name = "Microsoft Sans Serif";
			appearance2.FontData.SizeInPoints = 8.25F;
			appearance2.FontData.StrikeoutAsString = "False";
			appearance2.FontData.UnderlineAsString = "False";
			this.ultraFormattedLinkLabelSupport.Appearance = appearance2;
			this.ultraFormattedLinkLabelSupport.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraFormattedLinkLabelSupport.Location = new System.Drawing.Point(12, 186);
			this.ultraFormattedLinkLabelSupport.Name = "ultraFormattedLinkLabelSupport";
			this.ultraFormattedLinkLabelSupport.Size = new System.Drawing.Size(470, 79);
			this.ultraFormattedLinkLabelSupport.TabIndex = 2;
			this.ultraFormattedLinkLabelSupport.TabStop = true;
			this.ultraFormattedLinkLabelSupport.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraFormattedLinkLabelSupport.Value = resources.GetString("ultraFormattedLinkLabelSupport.Value");
			// 
			// FormErrorImporting
			// 
			this.AcceptButton = this.ultraButtonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(494, 290);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormErrorImporting";
			this.Text = "Error Processing iCalendar File";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormErrorImporting_FormClosed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormErrorImporting_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorError)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

        #region Provided resources
        /// <summary>
        /// The handler removals sit in an empty catch, so an exception there cannot stop the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                this.ultraButtonClose.Click -= new System.EventHandler(this.ultraButtonClose_Click);
                this.ultraButtonValidate.Click -= new System.EventHandler(this.ultraButtonValidate_Click);
                this.FormClosed -= new FormClosedEventHandler(this.FormErrorImporting_FormClosed);
            } catch { }
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        public static bool IsDisplayed { get { return m_displayed; } }
        #endregion

        #region Constructor
        public FormErrorImporting(string errorMessage): base() {
            m_displayed = true;

            // Visual Component
            this.InitializeComponent();
            // Must run after InitializeComponent because it writes to the controls; if SR is not
            // initialized, the designer's English texts stay.
            this.InitializeStrings();

            // Initialized
            this.ultraTextEditorError.Text = errorMessage;

            // Focus starts on Close rather than Validate, even though Validate has the lower tab
            // index.
            this.ActiveControl = this.ultraButtonClose;
        }
        #endregion

        #region Localization
        override protected void InitializeStrings() {
            if (SR.IsInitialized == true) {
                this.ultraButtonValidate.Text = SR.GetString("VALIDATE");
                this.ultraButtonClose.Text = SR.GetString("CLOSE");
                this.ultraLabelError.Text = SR.GetString("AN_ERROR_WAS_ENCOUNTERED_WHILE_PROCESSING_AN_ICALENDAR_FILE");
                this.ultraFormattedLinkLabelSupport.Value = SR.GetString("WOULD_YOU_LIKE_TO_RUN_AN_ICS_VALIDATOR");
                this.Text = SR.GetString("ERROR_PROCESSING_ICALENDAR_FILE");
            }
        }
        #endregion

        #region Events
        private void ultraButtonValidate_Click(object sender, EventArgs e) {
            try {
                // If opening the page throws, Close is skipped and the dialog stays open beneath
                // the reported error.
                Utilities.OpenWebPage("http://www.calendar-app.example/redirect_calendar_validator.php");
                this.Close();
            } catch (Exception exc) {
                ErrorHandler.DisplayError(exc);
            }
        }
        private void FormErrorImporting_FormClosed(object sender, FormClosedEventArgs e) {
            // This is the only place the shared flag is cleared.
            m_displayed = false;
        }
        private void ultraButtonClose_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void FormErrorImporting_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Escape) {
                // Escape yields Cancel, while both buttons yield OK; KeyPreview lets the form see
                // the key before the focused control does.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion
    }
}
