/*
 * Shows a modal yes/no prompt asking whether the selected calendar's default settings should be
 * used for an event, task or note. The constructor builds the controls and then fills in localized
 * text that fits the given data type. The Yes and No buttons close the dialog with their
 * DialogResult, and Escape gives No. The "don't ask" check box writes
 * ProgramSettings.ShowApplyDefaultsPrompt as soon as it is toggled, whichever button then closes
 * the dialog.
 */
using Infragistics.Win.Misc;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for FormApplyDefaults.
    /// </summary>
    public class FormApplyDefaults : LocalizableForm
    {
        /// <summary>
        /// Chooses which noun the prompt and check box use; the switch in InitializeStrings reads
        /// it.
        /// </summary>
        private DataType m_type;

        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBox;
        private UltraLabel ultraLabel;
        private UltraButton ultraButtonNo;
        private UltraButton ultraButtonYes;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxQuestion;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontAsk;


        public FormApplyDefaults(DataType type)
        {
            InitializeComponent();
            // This must be assigned before InitializeStrings runs, because its switch reads
            // m_type. InitializeComponent must come first, because InitializeStrings writes to the
            // controls it creates.
            m_type = type;

            InitializeStrings();
        }

        //tag_string_resources_ok
        protected override void InitializeStrings()
        {
            // When resources are not ready, the designer's English texts stay in place.
            if (!SR.IsInitialized)
                return;

            this.ultraButtonYes.Text = SR.GetString("YES");
            this.ultraButtonNo.Text = SR.GetString("NO");
            this.Text = SR.GetString("APPLY_SELECTED_CALENDAR_DEFAULTS");

            // Any other DataType value leaves the label and check box with the designer's event
            // wording, while the title and buttons are still localized.
            switch (m_type)
            {
                case DataType.DATA_EVENT:
                    {
                        this.ultraLabel.Text = String.Format(SR.GetString("WOULD_YOU_LIKE_TO_USE_THE_DEFAULT_X_SETTINGS"), SR.GetString("EVENT_LC")) + "\r\n\r\n" +
                                               SR.GetString("CLICK_YES_TO_USE_THE_DEFAULTS");

                        this.ultraCheckEditorDontAsk.Text = String.Format(SR.GetString("ALWAYS_APPLY_CALENDAR_DEFAULTS_FOR_X"), SR.GetString("EVENTS_LC"));
                        break;
                    }
                case DataType.DATA_TASK:
                    {
                        this.ultraLabel.Text = String.Format(SR.GetString("WOULD_YOU_LIKE_TO_USE_THE_DEFAULT_X_SETTINGS"), SR.GetString("TASK_LC")) + "\r\n\r\n" +
                                               SR.GetString("CLICK_YES_TO_USE_THE_DEFAULTS");

                        this.ultraCheckEditorDontAsk.Text = String.Format(SR.GetString("ALWAYS_APPLY_CALENDAR_DEFAULTS_FOR_X"), SR.GetString("TASKS_LC"));
                        break;
                    }
                case DataType.DATA_NOTE:
                    {
                        this.ultraLabel.Text = String.Format(SR.GetString("WOULD_YOU_LIKE_TO_USE_THE_DEFAULT_X_SETTINGS"), SR.GetString("NOTE_LC")) + "\r\n\r\n" +
                                               SR.GetString("CLICK_YES_TO_USE_THE_DEFAULTS");

                        this.ultraCheckEditorDontAsk.Text = String.Format(SR.GetString("ALWAYS_APPLY_CALENDAR_DEFAULTS_FOR_X"), SR.GetString("NOTES_LC"));
                        break;
                    }
            }
        }


        #region Event Handlers

        private void ultraCheckEditorDontAsk_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box means "stop asking", so the setting stores the inverse. It is written
            // on every toggle, even if the dialog is then closed with No.
            ProgramSettings.ShowApplyDefaultsPrompt = !this.ultraCheckEditorDontAsk.Checked;
        }

        private void FormApplyDefaults_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler from any focused control and acts
            // like the No button.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
                this.Close();
            }
        }

        #endregion


        #region Clean Up

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The handler is detached before components are disposed, and any exception is
                // swallowed so that disposal still goes on.
                this.ultraCheckEditorDontAsk.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorDontAsk_CheckedChanged);
            }
            catch
            {
            }

            // Child components are released only on explicit disposal, not when called with
            // disposing false.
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
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApplyDefaults));
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPictureBoxQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraButtonYes = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonNo = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditorDontAsk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontAsk)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox.Controls.Add(this.ultraPictureBoxQuestion);
            this.ultraGroupBox.Controls.Add(this.ultraButtonYes);
            this.ultraGroupBox.Controls.Add(this.ultraButtonNo);
            this.ultraGroupBox.Controls.Add(this.ultraLabel);
            this.ultraGroupBox.Controls.Add(this.ultraCheckEditorDontAsk);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(469, 156);
            this.ultraGroupBox.TabIndex = 0;
            // 
            // ultraPictureBoxQuestion
            // 
            this.ultraPictureBoxQuestion.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxQuestion.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxQuestion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBoxQuestion.Image = ((object)(resources.GetObject("ultraPictureBoxQuestion.Image")));
            this.ultraPictureBoxQuestion.Location = new System.Drawing.Point(12, 12);
            this.ultraPictureBoxQuestion.Name = "ultraPictureBoxQuestion";
            this.ultraPictureBoxQuestion.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBoxQuestion.TabIndex = 2;
            // 
            // ultraButtonYes
            // 
            this.ultraButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ultraButtonYes.Location = new System.Drawing.Point(281, 118);
            this.ultraButtonYes.Name = "ultraButtonYes";
            this.ultraButtonYes.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonYes.TabIndex = 0;
            this.ultraButtonYes.Text = "&Yes";
            // 
            // ultraButtonNo
            // 
            this.ultraButtonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ultraButtonNo.Location = new System.Drawing.Point(372, 118);
            this.ultraButtonNo.Name = "ultraButtonNo";
            this.ultraButtonNo.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonNo.TabIndex = 1;
            this.ultraButtonNo.Text = "&No";
            // 
            // ultraLabel
            // 
            this.ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance116.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel.Appearance = appearance116;
            this.ultraLabel.Location = new System.Drawing.Point(66, 12);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(399, 75);
            this.ultraLabel.TabIndex = 3;
            this.ultraLabel.Text = "Would you like to use the default event settings of the selected calendar?\r\n\r\nCl" +
    "ick \'Yes\' to use the defaults or \'No\' to keep the current values.";
            // 
            // ultraCheckEditorDontAsk
            // 
            appearance123.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontAsk.Appearance = appearance123;
            this.ultraCheckEditorDontAsk.AutoSize = true;
            this.ultraCheckEditorDontAsk.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontAsk.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontAsk.Location = new System.Drawing.Point(66, 93);
            this.ultraCheckEditorDontAsk.Name = "ultraCheckEditorDontAsk";
            this.ultraCheckEditorDontAsk.Size = new System.Drawing.Size(315, 17);
            this.ultraCheckEditorDontAsk.TabIndex = 4;
            this.ultraCheckEditorDontAsk.Text = "&Always apply calendar defaults when reassigning events.";
            this.ultraCheckEditorDontAsk.UseMnemonics = true;
            this.ultraCheckEditorDontAsk.CheckedChanged += new System.EventHandler(this.ultraCheckEditorDontAsk_CheckedChanged);
            // 
            // FormApplyDefaults
            // 
            this.AcceptButton = this.ultraButtonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(469, 156);
            this.Controls.Add(this.ultraGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApplyDefaults";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apply Selected Calendar Defaults?";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormApplyDefaults_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontAsk)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
