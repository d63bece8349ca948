namespace Pribedex.Applications.Selmezo
{
    partial class FormMessageBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonOK1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonCancel2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonNo3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonYes3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonCancel4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonNo4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonYes4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormattedLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraButtonOK1);
            this.ultraTabPageControl1.Controls.Add(this.ultraFormattedLinkLabel);
            this.ultraTabPageControl1.Controls.Add(this.ultraPictureBox);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(474, 145);
            // 
            // ultraButtonOK1
            // 
            this.ultraButtonOK1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonOK1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK1.Location = new System.Drawing.Point(195, 107);
            this.ultraButtonOK1.Name = "ultraButtonOK1";
            this.ultraButtonOK1.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK1.TabIndex = 0;
            this.ultraButtonOK1.Text = "OK";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraButtonCancel2);
            this.ultraTabPageControl2.Controls.Add(this.ultraButtonOK2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(474, 145);
            // 
            // ultraButtonCancel2
            // 
            this.ultraButtonCancel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel2.Location = new System.Drawing.Point(240, 107);
            this.ultraButtonCancel2.Name = "ultraButtonCancel2";
            this.ultraButtonCancel2.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel2.TabIndex = 1;
            this.ultraButtonCancel2.Text = "Cancel";
            // 
            // ultraButtonOK2
            // 
            this.ultraButtonOK2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonOK2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK2.Location = new System.Drawing.Point(149, 107);
            this.ultraButtonOK2.Name = "ultraButtonOK2";
            this.ultraButtonOK2.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK2.TabIndex = 0;
            this.ultraButtonOK2.Text = "OK";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraButtonNo3);
            this.ultraTabPageControl3.Controls.Add(this.ultraButtonYes3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(474, 145);
            // 
            // ultraButtonNo3
            // 
            this.ultraButtonNo3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonNo3.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ultraButtonNo3.Location = new System.Drawing.Point(240, 107);
            this.ultraButtonNo3.Name = "ultraButtonNo3";
            this.ultraButtonNo3.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonNo3.TabIndex = 1;
            this.ultraButtonNo3.Text = "No";
            // 
            // ultraButtonYes3
            // 
            this.ultraButtonYes3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonYes3.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ultraButtonYes3.Location = new System.Drawing.Point(149, 107);
            this.ultraButtonYes3.Name = "ultraButtonYes3";
            this.ultraButtonYes3.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonYes3.TabIndex = 0;
            this.ultraButtonYes3.Text = "Yes";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraButtonCancel4);
            this.ultraTabPageControl4.Controls.Add(this.ultraButtonNo4);
            this.ultraTabPageControl4.Controls.Add(this.ultraButtonYes4);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(474, 145);
            // 
            // ultraButtonCancel4
            // 
            this.ultraButtonCancel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonCancel4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel4.Location = new System.Drawing.Point(286, 107);
            this.ultraButtonCancel4.Name = "ultraButtonCancel4";
            this.ultraButtonCancel4.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel4.TabIndex = 2;
            this.ultraButtonCancel4.Text = "Cancel";
            // 
            // ultraButtonNo4
            // 
            this.ultraButtonNo4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonNo4.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ultraButtonNo4.Location = new System.Drawing.Point(195, 107);
            this.ultraButtonNo4.Name = "ultraButtonNo4";
            this.ultraButtonNo4.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonNo4.TabIndex = 1;
            this.ultraButtonNo4.Text = "No";
            // 
            // ultraButtonYes4
            // 
            this.ultraButtonYes4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ultraButtonYes4.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ultraButtonYes4.Location = new System.Drawing.Point(104, 107);
            this.ultraButtonYes4.Name = "ultraButtonYes4";
            this.ultraButtonYes4.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonYes4.TabIndex = 0;
            this.ultraButtonYes4.Text = "Yes";
            // 
            // ultraFormattedLinkLabel
            // 
            this.ultraFormattedLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraFormattedLinkLabel.Appearance = appearance1;
            this.ultraFormattedLinkLabel.Location = new System.Drawing.Point(86, 24);
            this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
            this.ultraFormattedLinkLabel.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Always;
            this.ultraFormattedLinkLabel.Size = new System.Drawing.Size(376, 80);
            this.ultraFormattedLinkLabel.TabIndex = 3;
            this.ultraFormattedLinkLabel.TabStop = true;
            this.ultraFormattedLinkLabel.Value = "";
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Location = new System.Drawing.Point(20, 24);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 2;
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraFormattedLinkLabel,
            this.ultraPictureBox});
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.Size = new System.Drawing.Size(474, 145);
            this.ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl.TabIndex = 0;
            ultraTab1.Key = "OK";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "";
            ultraTab2.Key = "OK_CANCEL";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "";
            ultraTab3.Key = "YES_NO";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "";
            ultraTab4.Key = "YES_NO_CANCEL";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraFormattedLinkLabel);
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraPictureBox);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(474, 145);
            // 
            // FormMessageBox
            // 
            this.AcceptButton = this.ultraButtonOK1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 145);
            this.Controls.Add(this.ultraTabControl);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMessageBox_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel2;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraButton ultraButtonNo3;
        private Infragistics.Win.Misc.UltraButton ultraButtonYes3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel4;
        private Infragistics.Win.Misc.UltraButton ultraButtonNo4;
        private Infragistics.Win.Misc.UltraButton ultraButtonYes4;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel;

    }
}
