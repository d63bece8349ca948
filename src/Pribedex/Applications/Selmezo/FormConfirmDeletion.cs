/*
 * A Yes/No deletion confirmation dialog whose Yes and No buttons set the form's DialogResult, with
 * Escape also giving No. Its check box writes ProgramSettings.ShowDeletionPrompt on every change,
 * so the choice is stored whether the user answers Yes or No.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;

namespace Pribedex.Applications.Selmezo {
  public class FormConfirmDeletion : LocalizableForm {
    #region class

    public FormConfirmDeletion(string title, string question) {

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      InitializeStrings();

      // Runs after InitializeStrings so the caller's title and question replace the localized
      // defaults set there.
      this.Text = title;
      ultraLabel.Text = question;
    }

    protected override void InitializeStrings() {
      // If the strings are not initialized, the designer's English texts stay in place.
      if (!SR.IsInitialized) return;
      ultraButtonYes.Text = SR.GetString("YES");
      ultraButtonNo.Text = SR.GetString("NO");

      ultraLabel.Text = SR.GetString("ARE_YOU_SURE_YOU_WANT_TO_DELETE_THE_SELECTED_ITEM");

      ultraCheckEditorDontAsk.Text = SR.GetString("DONT_ASK_ME_AGAIN");

      this.Text = SR.GetString("DELETE_QUESTION");
    }

    private void ultraCheckEditorDontAsk_CheckedChanged(object sender, EventArgs e) {

      // Checking turns the prompt off, and unchecking turns it back on, since every toggle is
      // written.
      ProgramSettings.ShowDeletionPrompt = !ultraCheckEditorDontAsk.Checked;
    }

    private void FormConfirmDeletion_KeyDown(object sender, KeyEventArgs e) {

      // KeyPreview is set in the designer, so this fires even while a child control has focus.
      if (e.KeyCode == Keys.Escape) {
        DialogResult = DialogResult.No;
        Close();
      }
    }

    protected override void Dispose(bool disposing) {
      try {
        // Detaches the handler before disposal, and any exception here is ignored.
        this.ultraCheckEditorDontAsk.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorDontAsk_CheckedChanged);
      } catch { }

      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
    private Infragistics.Win.Misc.UltraLabel ultraLabel;
    private Infragistics.Win.Misc.UltraButton ultraButtonNo;
    private Infragistics.Win.Misc.UltraButton ultraButtonYes;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxQuestion;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontAsk;

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfirmDeletion));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.ultraButtonYes = new Infragistics.Win.Misc.UltraButton();
      this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraPictureBoxQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraButtonNo = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
      this.ultraCheckEditorDontAsk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
      this.ultraGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontAsk)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraButtonYes
      // 
      this.ultraButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraButtonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.ultraButtonYes.Location = new System.Drawing.Point(221, 118);
      this.ultraButtonYes.Name = "ultraButtonYes";
      this.ultraButtonYes.Size = new System.Drawing.Size(85, 26);
      this.ultraButtonYes.TabIndex = 0;
      this.ultraButtonYes.Text = "&Yes";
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
      this.ultraGroupBox.Size = new System.Drawing.Size(409, 156);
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
      // ultraButtonNo
      // 
      this.ultraButtonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraButtonNo.DialogResult = System.Windows.Forms.DialogResult.No;
      this.ultraButtonNo.Location = new System.Drawing.Point(312, 118);
      this.ultraButtonNo.Name = "ultraButtonNo";
      this.ultraButtonNo.Size = new System.Drawing.Size(85, 26);
      this.ultraButtonNo.TabIndex = 1;
      this.ultraButtonNo.Text = "&No";
      // 
      // ultraLabel
      // 
      this.ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel.Appearance = appearance1;
      this.ultraLabel.Location = new System.Drawing.Point(66, 12);
      this.ultraLabel.Name = "ultraLabel";
      this.ultraLabel.Size = new System.Drawing.Size(339, 75);
      this.ultraLabel.TabIndex = 3;
      this.ultraLabel.Text = "Are you sure you want to delete the selected item?";
      // 
      // ultraCheckEditorDontAsk
      // 
      appearance2.BackColor = System.Drawing.Color.Transparent;
      this.ultraCheckEditorDontAsk.Appearance = appearance2;
      this.ultraCheckEditorDontAsk.AutoSize = true;
      this.ultraCheckEditorDontAsk.BackColor = System.Drawing.Color.Transparent;
      this.ultraCheckEditorDontAsk.BackColorInternal = System.Drawing.Color.Transparent;
      this.ultraCheckEditorDontAsk.Location = new System.Drawing.Point(12, 123);
      this.ultraCheckEditorDontAsk.Name = "ultraCheckEditorDontAsk";
      this.ultraCheckEditorDontAsk.Size = new System.Drawing.Size(128, 17);
      this.ultraCheckEditorDontAsk.TabIndex = 35;
      this.ultraCheckEditorDontAsk.Text = "&Don\'t ask me again.";
      this.ultraCheckEditorDontAsk.UseMnemonics = true;
      this.ultraCheckEditorDontAsk.CheckedChanged += new System.EventHandler(this.ultraCheckEditorDontAsk_CheckedChanged);
      // 
      // FormConfirmDeletion
      // 
      this.AcceptButton = this.ultraButtonYes;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(409, 156);
      this.Controls.Add(this.ultraGroupBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormConfirmDeletion";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Delete?";
      this.TopMost = true;
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormConfirmDeletion_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
      this.ultraGroupBox.ResumeLayout(false);
      this.ultraGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontAsk)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
