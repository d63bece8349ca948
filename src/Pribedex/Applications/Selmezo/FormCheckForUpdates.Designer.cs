namespace Pribedex.Applications.Selmezo
{
    partial class FormCheckForUpdates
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
            try
            {
                this.m_webClient.DownloadFileCompleted -= new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
                this.m_webClient.DownloadProgressChanged -= new System.Net.DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
                this.ultraComboEditorAutoUpdate.ValueChanged -= new System.EventHandler(this.ultraComboEditorAutoUpdate_ValueChanged);
                this.ultraCheckEditorAutoCheck.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorAutoCheck_CheckedChanged);
                this.ultraButtonCancel.Click -= new System.EventHandler(this.ultraButtonCancel_Click);
                this.ultraButtonUpdate.Click -= new System.EventHandler(this.ultraButtonUpdate_Click);
                this.ultraButtonHelp.Click -= new System.EventHandler(this.ultraButtonHelp_Click);
                this.Shown -= new System.EventHandler(this.FormCheckForUpdates_Shown);
                this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormCheckForUpdates_KeyDown);
            }
            catch { }

            this.m_webClient.Dispose();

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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCheckForUpdates));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            

            this.ultraButtonUpdate = new Infragistics.Win.Misc.UltraButton();

            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraFormattedLinkLabelReleaseNotes = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraComboEditorAutoUpdate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCheckEditorAutoCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBoxHistory = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraExplorerBarHistory = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraLabelReceived = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelDownloading = new Infragistics.Win.Misc.UltraLabel();
            this.ultraProgressBarDownload = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraLabelLatest = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCurrent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelLatestVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelCurrentVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelUpdateAvailable = new Infragistics.Win.Misc.UltraLabel();

            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();

            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAutoUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxHistory)).BeginInit();
            this.ultraGroupBoxHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarHistory)).BeginInit();
            this.SuspendLayout();

            //
            // ultraButtonUpdate
            //
            this.ultraButtonUpdate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ultraButtonUpdate.Location = new System.Drawing.Point(306, 504);
            this.ultraButtonUpdate.Name = "ultraButtonUpdate";
            this.ultraButtonUpdate.Size = new System.Drawing.Size(120, 26);
            this.ultraButtonUpdate.TabIndex = 13;
            this.ultraButtonUpdate.Text = "&Update";
            this.ultraButtonUpdate.Click += new System.EventHandler(this.ultraButtonUpdate_Click);
            
            //
            // ultraGroupBoxMain
            //
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Flat;
            this.ultraGroupBoxMain.Controls.Add(this.ultraFormattedLinkLabelReleaseNotes);
            this.ultraGroupBoxMain.Controls.Add(this.ultraComboEditorAutoUpdate);
            this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorAutoCheck);
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxHistory);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelReceived);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelDownloading);
            this.ultraGroupBoxMain.Controls.Add(this.ultraProgressBarDownload);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelLatest);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelCurrent);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelLatestVersion);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelCurrentVersion);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelUpdateAvailable);

            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonUpdate);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonHelp);

            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(564, 542);
            this.ultraGroupBoxMain.TabIndex = 1;

            //
            // ultraFormattedLinkLabelReleaseNotes
            //
            this.ultraFormattedLinkLabelReleaseNotes.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.ItalicAsString = "False";
            appearance2.FontData.Name = "Microsoft Sans Serif";
            appearance2.FontData.SizeInPoints = 8.25F;
            appearance2.FontData.StrikeoutAsString = "False";
            appearance2.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelReleaseNotes.Appearance = appearance2;
            this.ultraFormattedLinkLabelReleaseNotes.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabelReleaseNotes.Location = new System.Drawing.Point(13, 397);
            this.ultraFormattedLinkLabelReleaseNotes.Name = "ultraFormattedLinkLabelReleaseNotes";
            this.ultraFormattedLinkLabelReleaseNotes.Size = new System.Drawing.Size(539, 18);
            this.ultraFormattedLinkLabelReleaseNotes.TabIndex = 15;
            this.ultraFormattedLinkLabelReleaseNotes.TabStop = true;
            this.ultraFormattedLinkLabelReleaseNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.ultraFormattedLinkLabelReleaseNotes.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.ultraFormattedLinkLabelReleaseNotes.Value = "<a href=\"http://www.calendar-maker.example/index.php?page=version-history\">Click here</a> t" +
                "o read the full release notes.";

            //
            // ultraComboEditorAutoUpdate
            //
            this.ultraComboEditorAutoUpdate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.ultraComboEditorAutoUpdate.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorAutoUpdate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "When SelmeZo starts";
            valueListItem2.DataValue = "Daily";
            valueListItem3.DataValue = "Weekly";
            valueListItem4.DataValue = "Monthly";
            this.ultraComboEditorAutoUpdate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ultraComboEditorAutoUpdate.Location = new System.Drawing.Point(29, 458);
            this.ultraComboEditorAutoUpdate.MaxDropDownItems = 20;
            this.ultraComboEditorAutoUpdate.Name = "ultraComboEditorAutoUpdate";
            this.ultraComboEditorAutoUpdate.Size = new System.Drawing.Size(227, 21);
            this.ultraComboEditorAutoUpdate.TabIndex = 11;
            this.ultraComboEditorAutoUpdate.Text = "When SelmeZo starts";
            this.ultraComboEditorAutoUpdate.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.ultraComboEditorAutoUpdate.ValueChanged += new System.EventHandler(this.ultraComboEditorAutoUpdate_ValueChanged);

            //
            // ultraCheckEditorAutoCheck
            //
            this.ultraCheckEditorAutoCheck.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAutoCheck.Appearance = appearance3;
            this.ultraCheckEditorAutoCheck.AutoSize = true;
            this.ultraCheckEditorAutoCheck.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAutoCheck.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAutoCheck.Checked = true;
            this.ultraCheckEditorAutoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorAutoCheck.Location = new System.Drawing.Point(13, 436);
            this.ultraCheckEditorAutoCheck.Name = "ultraCheckEditorAutoCheck";
            this.ultraCheckEditorAutoCheck.Size = new System.Drawing.Size(243, 17);
            this.ultraCheckEditorAutoCheck.TabIndex = 10;
            this.ultraCheckEditorAutoCheck.Text = "&Automatically check for program updates...";
            this.ultraCheckEditorAutoCheck.UseMnemonics = true;
            this.ultraCheckEditorAutoCheck.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAutoCheck_CheckedChanged);

            //
            // ultraGroupBoxHistory
            //
            this.ultraGroupBoxHistory.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.ultraGroupBoxHistory.Controls.Add(this.ultraExplorerBarHistory);
            this.ultraGroupBoxHistory.Controls.Add(this.panel2);
            this.ultraGroupBoxHistory.Controls.Add(this.panel1);
            this.ultraGroupBoxHistory.Location = new System.Drawing.Point(10, 94);
            this.ultraGroupBoxHistory.Name = "ultraGroupBoxHistory";
            this.ultraGroupBoxHistory.Size = new System.Drawing.Size(542, 300);
            this.ultraGroupBoxHistory.TabIndex = 6;
            this.ultraGroupBoxHistory.Text = "What\'s New?";

            //
            // ultraExplorerBarHistory
            //
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance1.TextVAlignAsString = "Top";
            this.ultraExplorerBarHistory.Appearance = appearance1;
            this.ultraExplorerBarHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarItem10.Text = "New Item";
            ultraExplorerBarGroup10.Enabled = false;
            ultraExplorerBarGroup10.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem10});
            ultraExplorerBarGroup10.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup10.Settings.ContainerHeight = 128;
            ultraExplorerBarGroup10.Text = "Version 3.08.1229";
            this.ultraExplorerBarHistory.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup10});
            this.ultraExplorerBarHistory.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
            appearance6.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraExplorerBarHistory.ItemSettings.AppearancesSmall.Appearance = appearance6;
            this.ultraExplorerBarHistory.ItemSettings.MaxLines = 10;
            this.ultraExplorerBarHistory.Location = new System.Drawing.Point(12, 25);
            this.ultraExplorerBarHistory.Name = "ultraExplorerBarHistory";
            this.ultraExplorerBarHistory.ShowDefaultContextMenu = false;
            this.ultraExplorerBarHistory.Size = new System.Drawing.Size(527, 272);
            this.ultraExplorerBarHistory.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Office2010;
            this.ultraExplorerBarHistory.TabIndex = 0;
            this.ultraExplorerBarHistory.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.ultraExplorerBarHistory.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarHistory.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook;

            //
            // ultraLabelReceived
            //
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelReceived.Appearance = appearance4;
            this.ultraLabelReceived.AutoSize = true;
            this.ultraLabelReceived.Location = new System.Drawing.Point(10, 151);
            this.ultraLabelReceived.Name = "ultraLabelReceived";
            this.ultraLabelReceived.Size = new System.Drawing.Size(127, 14);
            this.ultraLabelReceived.TabIndex = 9;
            this.ultraLabelReceived.Text = "Preparing to download...";
            this.ultraLabelReceived.Visible = false;

            //
            // ultraLabelDownloading
            //
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelDownloading.Appearance = appearance5;
            this.ultraLabelDownloading.AutoSize = true;
            this.ultraLabelDownloading.Location = new System.Drawing.Point(10, 110);
            this.ultraLabelDownloading.Name = "ultraLabelDownloading";
            this.ultraLabelDownloading.Size = new System.Drawing.Size(168, 14);
            this.ultraLabelDownloading.TabIndex = 7;
            this.ultraLabelDownloading.Text = "Downloading the latest version...";
            this.ultraLabelDownloading.Visible = false;

            //
            // ultraProgressBarDownload
            //
            this.ultraProgressBarDownload.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.ultraProgressBarDownload.Location = new System.Drawing.Point(12, 126);
            this.ultraProgressBarDownload.Name = "ultraProgressBarDownload";
            this.ultraProgressBarDownload.Size = new System.Drawing.Size(534, 23);
            this.ultraProgressBarDownload.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.ultraProgressBarDownload.TabIndex = 8;
            this.ultraProgressBarDownload.Text = "[Formatted]";
            this.ultraProgressBarDownload.Visible = false;

            //
            // ultraLabelLatest
            //
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelLatest.Appearance = appearance7;
            this.ultraLabelLatest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelLatest.Location = new System.Drawing.Point(147, 65);
            this.ultraLabelLatest.Name = "ultraLabelLatest";
            this.ultraLabelLatest.Size = new System.Drawing.Size(293, 14);
            this.ultraLabelLatest.TabIndex = 4;
            this.ultraLabelLatest.Text = "Unknown";

            //
            // ultraLabelCurrent
            //
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelCurrent.Appearance = appearance8;
            this.ultraLabelCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelCurrent.Location = new System.Drawing.Point(147, 46);
            this.ultraLabelCurrent.Name = "ultraLabelCurrent";
            this.ultraLabelCurrent.Size = new System.Drawing.Size(293, 14);
            this.ultraLabelCurrent.TabIndex = 2;
            this.ultraLabelCurrent.Text = "Unknown";

            //
            // ultraLabelLatestVersion
            //
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelLatestVersion.Appearance = appearance9;
            this.ultraLabelLatestVersion.AutoSize = true;
            this.ultraLabelLatestVersion.Location = new System.Drawing.Point(29, 65);
            this.ultraLabelLatestVersion.Name = "ultraLabelLatestVersion";
            this.ultraLabelLatestVersion.Size = new System.Drawing.Size(78, 14);
            this.ultraLabelLatestVersion.TabIndex = 3;
            this.ultraLabelLatestVersion.Text = "Latest version:";

            //
            // ultraLabelCurrentVersion
            //
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelCurrentVersion.Appearance = appearance10;
            this.ultraLabelCurrentVersion.AutoSize = true;
            this.ultraLabelCurrentVersion.Location = new System.Drawing.Point(29, 46);
            this.ultraLabelCurrentVersion.Name = "ultraLabelCurrentVersion";
            this.ultraLabelCurrentVersion.Size = new System.Drawing.Size(85, 14);
            this.ultraLabelCurrentVersion.TabIndex = 1;
            this.ultraLabelCurrentVersion.Text = "Current version:";

            //
            // ultraLabelUpdateAvailable
            //
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelUpdateAvailable.Appearance = appearance11;
            this.ultraLabelUpdateAvailable.Location = new System.Drawing.Point(12, 14);
            this.ultraLabelUpdateAvailable.Name = "ultraLabelUpdateAvailable";
            this.ultraLabelUpdateAvailable.Size = new System.Drawing.Size(428, 34);
            this.ultraLabelUpdateAvailable.TabIndex = 0;
            this.ultraLabelUpdateAvailable.Text = "A new version of SelmeZo is available. Would you like to update?";
            

            //
            // ultraButtonCancel
            //
            this.ultraButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ultraButtonCancel.Location = new System.Drawing.Point(432, 504);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(120, 26);
            this.ultraButtonCancel.TabIndex = 14;
            this.ultraButtonCancel.Text = "&Don't Update";
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            
            //
            // ultraButtonHelp
            //
            this.ultraButtonHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 504);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 12;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);

            //
            // panel1
            //
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(9, 281);
            this.panel1.TabIndex = 20;

            //
            // panel2
            //
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(12, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(527, 9);
            this.panel2.TabIndex = 21;


            //
            // FormCheckForUpdates
            //
            this.AcceptButton = this.ultraButtonUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(564, 542);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormCheckForUpdates";
            this.Text = "SelmeZo Updater";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FormCheckForUpdates_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCheckForUpdates_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAutoUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxHistory)).EndInit();
            this.ultraGroupBoxHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarHistory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
