/*
 * Shows a Yes/No prompt asking whether a reminder for a rescheduled item, already processed,
 * should be reset so it runs again. The Yes and No buttons carry DialogResult.Yes and
 * DialogResult.No, so the caller learns the answer from the dialog result, and Escape also gives
 * No. Only the Yes path stores the check box state in ProgramSettings.AlwaysResetReminder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo {
    public class FormResetReminder : LocalizableForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontShow;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxIcon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;

        /// <summary>
        /// Constructor
        /// </summary>
        public FormResetReminder() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must run after InitializeComponent because it writes to the controls created there,
            // replacing the designer's English texts.
            InitializeStrings();

            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// User selected to reset the reminder
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e) {
            try {
                // Runs only on Yes and stores the check box state either way, so Yes with the box
                // cleared sets the setting to false; the dialog result itself comes from the
                // button's DialogResult property.
                ProgramSettings.AlwaysResetReminder = ultraCheckEditorDontShow.Checked;
            } catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void InitializeStrings() {
            // When SR is not initialized, the English texts set in InitializeComponent stay in
            // place.
            if (SR.IsInitialized) {
                ultraButtonOK.Text = SR.GetString("YES");
                ultraButtonCancel.Text = SR.GetString("NO");
                ultraCheckEditorDontShow.Text = SR.GetString("ALWAYS_RESET_REMINDERS");
                ultraLabel.Text = SR.GetString("A_REMINDER_FOR_THE_RESCHEDULED_ITEM_HAS_ALREADY_BEEN_PROCESSED") +
                    "\r\n\r\n" + SR.GetString("WOULD_YOU_LIKE_TO_RESET_THE_REMINDER__SO_IT_WILL_BE_PROCESSED_AGAIN");
                Text = SR.GetString("RESET_REMINDER");
            }
        }

        private void FormResetReminder_KeyDown(object sender, KeyEventArgs e) {
            // The form has no control box, and with KeyPreview on this handler sees Escape before
            // the focused control, giving the same No result as the No button.
            if (e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.No;
                Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                // Unhooks the handler attached in InitializeComponent; any exception here is
                // ignored so that disposal of the components and the base form still runs.
                ultraButtonOK.Click -= new System.EventHandler(ultraButtonOK_Click);
            } catch { }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResetReminder));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraCheckEditorDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBoxIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorDontShow);
            this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBoxIcon);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(422, 148);
            this.ultraGroupBoxMain.TabIndex = 2;
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ultraButtonOK.Location = new System.Drawing.Point(234, 110);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "&Yes";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ultraButtonCancel.Location = new System.Drawing.Point(325, 110);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "&No";
            // 
            // ultraCheckEditorDontShow
            // 
            this.ultraCheckEditorDontShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontShow.Appearance = appearance1;
            this.ultraCheckEditorDontShow.AutoSize = true;
            this.ultraCheckEditorDontShow.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontShow.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorDontShow.Location = new System.Drawing.Point(12, 115);
            this.ultraCheckEditorDontShow.Name = "ultraCheckEditorDontShow";
            this.ultraCheckEditorDontShow.Size = new System.Drawing.Size(146, 17);
            this.ultraCheckEditorDontShow.TabIndex = 5;
            this.ultraCheckEditorDontShow.Text = "&Always reset reminders";
            this.ultraCheckEditorDontShow.UseMnemonics = true;
            // 
            // ultraPictureBoxIcon
            // 
            this.ultraPictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBoxIcon.Image = ((object)(resources.GetObject("ultraPictureBoxIcon.Image")));
            this.ultraPictureBoxIcon.Location = new System.Drawing.Point(12, 12);
            this.ultraPictureBoxIcon.Name = "ultraPictureBoxIcon";
            this.ultraPictureBoxIcon.Size = new System.Drawing.Size(64, 64);
            this.ultraPictureBoxIcon.TabIndex = 2;
            // 
            // ultraLabel
            // 
            this.ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel.Appearance = appearance2;
            this.ultraLabel.Location = new System.Drawing.Point(82, 12);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(328, 83);
            this.ultraLabel.TabIndex = 3;
            this.ultraLabel.Text = "A reminder for the rescheduled item has already been processed. \r\n\r\nWould you li" +
                "ke to reset the reminder, so it will be processed again?";
            // 
            // FormResetReminder
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(422, 148);
            this.ControlBox = false;
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FormResetReminder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Reset Reminder?";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormResetReminder_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
