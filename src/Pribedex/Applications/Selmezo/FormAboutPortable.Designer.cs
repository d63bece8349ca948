namespace Pribedex.Applications.Selmezo
{
    partial class FormAboutPortable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAboutPortable));
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxLicense = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelServiceContractExpiration = new Infragistics.Win.Misc.UltraLabel();
            this.panelCopyright = new System.Windows.Forms.Panel();
            this.ultraLabelVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCopyright = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelContract = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorServiceContract = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonRenewContract = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonQuit = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBoxLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxLicense)).BeginInit();
            this.ultraGroupBoxLicense.SuspendLayout();
            this.panelCopyright.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorServiceContract)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.Location = new System.Drawing.Point(296, 5);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 2;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Visible = false;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // ultraGroupBoxMain
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxMain.Appearance = appearance1;
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularRaised;
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxLicense);
            this.ultraGroupBoxMain.Controls.Add(this.panelBottom);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 200);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(394, 260);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraGroupBoxLicense
            // 
            this.ultraGroupBoxLicense.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularRaised;
            this.ultraGroupBoxLicense.Controls.Add(this.ultraLabelServiceContractExpiration);
            this.ultraGroupBoxLicense.Controls.Add(this.panelCopyright);
            this.ultraGroupBoxLicense.Controls.Add(this.ultraLabelContract);
            this.ultraGroupBoxLicense.Controls.Add(this.ultraTextEditorServiceContract);
            this.ultraGroupBoxLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxLicense.Location = new System.Drawing.Point(1, 0);
            this.ultraGroupBoxLicense.Name = "ultraGroupBoxLicense";
            this.ultraGroupBoxLicense.Size = new System.Drawing.Size(392, 217);
            this.ultraGroupBoxLicense.TabIndex = 2;
            // 
            // ultraLabelServiceContractExpiration
            // 
            this.ultraLabelServiceContractExpiration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelServiceContractExpiration.Appearance = appearance2;
            this.ultraLabelServiceContractExpiration.Location = new System.Drawing.Point(12, 83);
            this.ultraLabelServiceContractExpiration.Name = "ultraLabelServiceContractExpiration";
            this.ultraLabelServiceContractExpiration.Size = new System.Drawing.Size(369, 85);
            this.ultraLabelServiceContractExpiration.TabIndex = 2;
            this.ultraLabelServiceContractExpiration.Text = "Please enter your Update Protection code. If you recently purchased, you\'ll receiv" +
                "e this code within 24 hours of purchasing.";
            this.ultraLabelServiceContractExpiration.Visible = false;
            // 
            // panelCopyright
            // 
            this.panelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.panelCopyright.Controls.Add(this.ultraLabelVersion);
            this.panelCopyright.Controls.Add(this.ultraLabelCopyright);
            this.panelCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCopyright.Location = new System.Drawing.Point(1, 193);
            this.panelCopyright.Name = "panelCopyright";
            this.panelCopyright.Size = new System.Drawing.Size(390, 23);
            this.panelCopyright.TabIndex = 11;
            // 
            // ultraLabelVersion
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Top";
            this.ultraLabelVersion.Appearance = appearance3;
            this.ultraLabelVersion.AutoSize = true;
            this.ultraLabelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabelVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelVersion.Location = new System.Drawing.Point(128, 0);
            this.ultraLabelVersion.Name = "ultraLabelVersion";
            this.ultraLabelVersion.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabelVersion.Size = new System.Drawing.Size(262, 23);
            this.ultraLabelVersion.TabIndex = 1;
            this.ultraLabelVersion.Text = "v[Version]";
            this.ultraLabelVersion.UseAppStyling = false;
            // 
            // ultraLabelCopyright
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Top";
            this.ultraLabelCopyright.Appearance = appearance4;
            this.ultraLabelCopyright.AutoSize = true;
            this.ultraLabelCopyright.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabelCopyright.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelCopyright.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelCopyright.Name = "ultraLabelCopyright";
            this.ultraLabelCopyright.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabelCopyright.Size = new System.Drawing.Size(128, 23);
            this.ultraLabelCopyright.TabIndex = 0;
            this.ultraLabelCopyright.Text = "© 2016 PribeDex LLC";
            // 
            // ultraLabelContract
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelContract.Appearance = appearance5;
            this.ultraLabelContract.AutoSize = true;
            this.ultraLabelContract.Location = new System.Drawing.Point(12, 19);
            this.ultraLabelContract.Name = "ultraLabelContract";
            this.ultraLabelContract.Size = new System.Drawing.Size(98, 14);
            this.ultraLabelContract.TabIndex = 0;
            this.ultraLabelContract.Text = "&Update Protection:";
            this.ultraLabelContract.Visible = false;
            // 
            // ultraTextEditorServiceContract
            // 
            this.ultraTextEditorServiceContract.Location = new System.Drawing.Point(12, 36);
            this.ultraTextEditorServiceContract.MaxLength = 29;
            this.ultraTextEditorServiceContract.Name = "ultraTextEditorServiceContract";
            this.ultraTextEditorServiceContract.Size = new System.Drawing.Size(337, 21);
            this.ultraTextEditorServiceContract.TabIndex = 1;
            this.ultraTextEditorServiceContract.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraTextEditorServiceContract.Visible = false;
            this.ultraTextEditorServiceContract.ValueChanged += new System.EventHandler(this.ultraTextEditorServiceContract_ValueChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.ultraButtonHelp);
            this.panelBottom.Controls.Add(this.ultraButtonRenewContract);
            this.panelBottom.Controls.Add(this.ultraButtonOK);
            this.panelBottom.Controls.Add(this.ultraButtonQuit);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(1, 217);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(392, 42);
            this.panelBottom.TabIndex = 3;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(11, 5);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraButtonRenewContract
            // 
            this.ultraButtonRenewContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonRenewContract.Location = new System.Drawing.Point(205, 5);
            this.ultraButtonRenewContract.Name = "ultraButtonRenewContract";
            this.ultraButtonRenewContract.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonRenewContract.TabIndex = 1;
            this.ultraButtonRenewContract.Text = "&Renew";
            this.ultraButtonRenewContract.Visible = false;
            this.ultraButtonRenewContract.Click += new System.EventHandler(this.ultraButtonRenewContract_Click);
            // 
            // ultraButtonQuit
            // 
            this.ultraButtonQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonQuit.Location = new System.Drawing.Point(296, 9);
            this.ultraButtonQuit.Name = "ultraButtonQuit";
            this.ultraButtonQuit.Size = new System.Drawing.Size(85, 23);
            this.ultraButtonQuit.TabIndex = 2;
            this.ultraButtonQuit.Text = "Quit";
            this.ultraButtonQuit.Click += new System.EventHandler(this.ultraButtonQuit_Click);
            // 
            // ultraPictureBoxLogo
            // 
            appearance6.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraPictureBoxLogo.Appearance = appearance6;
            this.ultraPictureBoxLogo.BackColor = System.Drawing.Color.White;
            this.ultraPictureBoxLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPictureBoxLogo.ImageTransparentColor = System.Drawing.Color.White;
            this.ultraPictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.ultraPictureBoxLogo.Name = "ultraPictureBoxLogo";
            this.ultraPictureBoxLogo.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.ultraPictureBoxLogo.Size = new System.Drawing.Size(394, 200);
            this.ultraPictureBoxLogo.TabIndex = 10;
            // 
            // FormAboutPortable
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(394, 460);
            this.ControlBox = false;
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Controls.Add(this.ultraPictureBoxLogo);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAboutPortable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About SelmeZo USB";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAboutRegister_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAboutRegister_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxLicense)).EndInit();
            this.ultraGroupBoxLicense.ResumeLayout(false);
            this.ultraGroupBoxLicense.PerformLayout();
            this.panelCopyright.ResumeLayout(false);
            this.panelCopyright.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorServiceContract)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonQuit;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxLicense;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraLabel ultraLabelContract;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorServiceContract;
        private Infragistics.Win.Misc.UltraButton ultraButtonRenewContract;
        private Infragistics.Win.Misc.UltraLabel ultraLabelServiceContractExpiration;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelCopyright;
        private Infragistics.Win.Misc.UltraLabel ultraLabelVersion;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCopyright;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxLogo;
    }
}
