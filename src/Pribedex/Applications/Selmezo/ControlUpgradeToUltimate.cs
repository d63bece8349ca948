/*
 * Shows a panel that lets the user either start a trial download of the Ultimate edition or buy
 * it. The constructor builds the layout, applies localized text, picks a discount label and
 * tooltip from the license status, and hooks the shared WebClient's events. The trial button
 * switches the panel into download mode and starts an async download of the installer to the temp
 * folder. Progress events then update the bar and labels. The completion handler either launches
 * the installer and calls ExitAndUnload, or restores the buttons and reports any error. Cancel
 * goes through the same completion handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Properties;
using System.Data;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace Pribedex.Applications.Selmezo
{
	public class ControlUpgradeToUltimate : LocalizableControl
	{
        #region Member variables

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelEventDefaults;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxUpgrade;
        private Infragistics.Win.Misc.UltraButton ultraButtonTrialUltimate;
        private Infragistics.Win.Misc.UltraButton ultraButtonBuyNowUltimate;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxUltimate;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancelDownload;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBarDownload;
        private Infragistics.Win.Misc.UltraLabel ultraLabelBuyNowDiscount;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTrial;
        private Infragistics.Win.Misc.UltraLabel ultraLabelReceived;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        #endregion

        #region Initialization

        /// <summary>
        /// The getter is true only when the group box uses the Default border style. The setter
        /// also sets or clears the caption, so the borderless mode shows no title text at all.
        /// </summary>
        public bool ShowBorder
        {
            get { return ultraGroupBoxUpgrade.BorderStyle == Infragistics.Win.Misc.GroupBoxBorderStyle.Default;}
            set 
            {
                if (value == true)
                {
                    ultraGroupBoxUpgrade.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;
                    ultraGroupBoxUpgrade.Text = SR.GetString("UPGRADE_TO_SELMEZO_ULTIMATE");
                }
                else
                {
                    ultraGroupBoxUpgrade.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
                    ultraGroupBoxUpgrade.Text = "";
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because both InitializeStrings and the discount
        /// logic set properties on controls it creates. InitializeStrings must also run before the
        /// discount logic, since it resets the discount text to the 30% string.
        /// </summary>
        public ControlUpgradeToUltimate()
		{
            InitializeComponent();

            InitializeStrings();

            // When LicenseUtil is null the discount branch is skipped. The label then stays
            // hidden, as the designer leaves it, and keeps the 30% text.
            if (Utilities.LicenseUtil != null)
            {
                LicenseStatusEnum lse = Utilities.GetLicenseStatus();
                // Only the three registered statuses make the discount label visible; every other
                // status leaves it hidden and the Buy Now button without a tooltip.
                if (lse == LicenseStatusEnum.LICENSE_REGISTERED ||
                    lse == LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT ||
                    lse == LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT)
                {
                    ultraLabelBuyNowDiscount.Visible = true;

                    // An expired or missing contract selects the 25% tier. A plain registered
                    // license falls through to the contract expiration check.
                    if (lse == LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT ||
                        lse == LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT)
                    {
                        ultraLabelBuyNowDiscount.Text = SR.GetString("PERCENT_OFF_25");
                        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tip = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
                        tip.ToolTipTitle = SR.GetString("PERCENT_DISCOUNT_25");
                        tip.ToolTipText = SR.GetString("YOU_QUALIFY_FOR_25_PERCENT_DISCOUNT_ON_ULTIMATE");
                        ultraToolTipManager.SetUltraToolTip(ultraButtonBuyNowUltimate, tip);
                    }
                    else
                    {
                        // The default is yesterday, so if GetContractExpiration leaves the ref
                        // value untouched, its year is the current one and the 40% tier is chosen.
                        // A returned year of 3000 or later selects 50%; for example, year 3005
                        // gives 50% and year 2030 gives 40%.
                        DateTime expiration = DateTime.Today.AddDays(-1);
                        Utilities.LicenseUtil.GetContractExpiration(Utilities.LicenseUtil.ServiceContractKey, ref expiration);
                        if (expiration.Year >= 3000)
                        {
                            ultraLabelBuyNowDiscount.Text = SR.GetString("PERCENT_OFF_50");
                            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tip = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
                            tip.ToolTipTitle = SR.GetString("PERCENT_DISCOUNT_50");
                            tip.ToolTipText = SR.GetString("YOU_QUALIFY_FOR_50_PERCENT_DISCOUNT_ON_ULTIMATE");
                            ultraToolTipManager.SetUltraToolTip(ultraButtonBuyNowUltimate, tip);
                        }
                        else
                        {                       
                            ultraLabelBuyNowDiscount.Text = SR.GetString("PERCENT_OFF_40");
                            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tip = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
                            tip.ToolTipTitle = SR.GetString("PERCENT_DISCOUNT_40");
                            tip.ToolTipText = SR.GetString("YOU_QUALIFY_FOR_40_PERCENT_DISCOUNT_ON_ULTIMATE");
                            ultraToolTipManager.SetUltraToolTip(ultraButtonBuyNowUltimate, tip);
                        }
                    }
                }
            }

            // The handlers are attached once, here, to the single WebClient field that every
            // download reuses. Attaching them per download would make each callback run more than
            // once.
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
        }

        /// <summary>
        /// When SR is not initialized, nothing changes and the designer's built-in English text
        /// remains. Calling this again after construction would overwrite the tier-specific
        /// discount text with the 30% string.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.ultraLabelEventDefaults.Text = SR.GetString("WHEN_UPGRADING__ALL_EXISTING_DATA_WILL_BE_PRESERVED");
                this.ultraGroupBoxUpgrade.Text = SR.GetString("UPGRADE_TO_SELMEZO_ULTIMATE");
                this.ultraLabelTrial.Text = SR.GetString("FREE_TRIAL");
                this.ultraLabelReceived.Text = SR.GetString("PREPARING_TO_DOWNLOAD");
                this.ultraButtonCancelDownload.Text = SR.GetString("CANCEL");
                this.ultraButtonTrialUltimate.Text = SR.GetString("TRY_IT_FREE");
                this.ultraButtonBuyNowUltimate.Text = SR.GetString("BUY_NOW");
                this.ultraLabelBuyNowDiscount.Text = SR.GetString("PERCENT_OFF_30");
                this.ultraFormattedLinkLabel2.Value = SR.GetString("SELMEZO_ULTIMATE_UP_SELL_INFO");
            }
        }

        #endregion

        #region Download Trial

        /// <summary>
        /// One WebClient per control, shared by the start, progress, completion and cancel paths.
        /// </summary>
        private WebClient webClient = new WebClient();
        /// <summary>
        /// Set when a download starts and read by the completion handler to launch the installer.
        /// </summary>
        private string downloadFilename = "";

        /// <summary>
        /// Hides the trial and buy controls and shows the progress controls before starting, so the
        /// completion handler is responsible for restoring them. Exceptions thrown while starting
        /// the download are shown in a message box rather than passed to ErrorHandler.
        /// </summary>
        private void DownloadUltimateTrial()
        {
            try
            {
                try
                {
                    ultraButtonTrialUltimate.Visible = false;
                    ultraButtonBuyNowUltimate.Visible = false;
                    ultraButtonCancelDownload.Visible = true;
                    ultraProgressBarDownload.Visible = true;
                    ultraLabelReceived.Visible = true;
                    ultraLabelTrial.Visible = false;
                    ultraLabelBuyNowDiscount.Visible = false;

                    // Uses the system's default proxy settings for every download.
                    webClient.Proxy = WebRequest.DefaultWebProxy;                

                    // Starts the download
                    downloadFilename = System.IO.Path.GetTempPath() + "SelmeZoUltimateLatest.msi";
                    // The installer is saved under a fixed name in the user's temp folder. The
                    // call returns immediately; the rest of the work happens in the two WebClient
                    // event handlers.
                    webClient.DownloadFileAsync(new Uri(@"https://www.calendarsoft.example/download/SelmeZoUltimateLatest.msi"), downloadFilename);
                }
                catch (Exception ex)
                {
                    FormMessageBox.Show(this, SR.GetString("ERROR_DOWNLOADING_ULTIMATE_MESSAGE") + "\n" + ex.Message,
                        SR.GetString("ERROR_DOWNLOADING_ULTIMATE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);   
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // The event that will fire whenever the progress of the WebClient is changed
        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Sizes are shown in KB using integer division. For example, 1,572,864 of
                // 31,457,280 bytes shows as 1536 of 30720. If the total size is unknown,
                // TotalBytesToReceive is -1, and -1 / 1024 truncates to 0.
                ultraProgressBarDownload.Value = e.ProgressPercentage;

                // Update the label with how much data have been downloaded so far and the total size of the file we are
                // currently downloading
                ultraLabelReceived.Text = string.Format(SR.GetString("RECEIVED_X_OF_Y"), e.BytesReceived / 1024, e.TotalBytesToReceive / 1024);
                // Update the control's text to show the progress
                this.Text = string.Format(SR.GetString("N_PERCENT_DOWNLOADED"), e.ProgressPercentage);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);       
            }
        }
        // The event that will trigger when the WebClient is completed
        private void webClient_DownloadFileCompleted(Object sender, AsyncCompletedEventArgs e)
        {
            // Success is decided by the progress bar having reached 100, not by e.Cancelled or
            // e.Error. A cancelled or failed download normally leaves the bar below 100 and takes
            // the restore path.
            try
            {
                // Check if the progress percentage is '100'.
                if (ultraProgressBarDownload.Value == 100)
                {
                    // The installer is started through the shell using its file path.
                    // ExitAndUnload is then called on the main form.
                    Process.Start(downloadFilename);

                    Utilities.MainForm.ExitAndUnload();
                }
                else
                {
                    // Reset the controls in case something went wrong
                    ultraProgressBarDownload.Visible = false;
                    // This restores the pre-download layout. The discount label comes back only
                    // for registered statuses, matching the rule the constructor applies.
                    ultraLabelReceived.Visible = false;
                    ultraButtonBuyNowUltimate.Visible = true;
                    ultraButtonCancelDownload.Visible = false;
                    ultraButtonTrialUltimate.Visible = true;
                    LicenseStatusEnum lse = Utilities.GetLicenseStatus();
                    if (lse == LicenseStatusEnum.LICENSE_REGISTERED ||
                        lse == LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT ||
                        lse == LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT)
                    {
                        ultraLabelBuyNowDiscount.Visible = true;
                    }
                    ultraLabelTrial.Visible = true;

                    // The error message box appears only when the download reports an Error;
                    // otherwise the buttons are simply restored without a message.
                    if (e.Error != null)
                    {
                        FormMessageBox.Show(this, SR.GetString("ERROR_DOWNLOADING_ULTIMATE_MESSAGE") + "\n" + e.Error.Message,
                            SR.GetString("ERROR_DOWNLOADING_ULTIMATE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonTrialUltimate_Click(object sender, EventArgs e)
        {
            try
            {
                DownloadUltimateTrial();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The whole purchase flow is delegated to Utilities.UpgradeToUltimate.
        /// </summary>
        private void ultraButtonBuyNowUltimate_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.UpgradeToUltimate();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// CancelAsync runs only after the user answers Yes. It does not restore the UI itself;
        /// that happens when the completion handler fires with the bar below 100.
        /// </summary>
        private void ultraButtonCancelDownload_Click(object sender, EventArgs e)
        {
            if (FormMessageBox.Show(this, SR.GetString("CANCEL_ULTIMATE_TRIAL_DOWNLOAD_MESSAGE"), SR.GetString("CANCEL_ULTIMATE_TRIAL_DOWNLOAD_TITLE"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                webClient.CancelAsync();                
            }
        }
        #endregion

        /// <summary>
        /// Unhooking the click handlers is wrapped in an empty catch, so a failure there never
        /// prevents the components from being disposed or base.Dispose from running.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            try
            {
                ultraButtonCancelDownload.Click -= new EventHandler(ultraButtonCancelDownload_Click);
                ultraButtonTrialUltimate.Click -= new EventHandler(ultraButtonTrialUltimate_Click);
                ultraButtonBuyNowUltimate.Click -= new EventHandler(ultraButtonBuyNowUltimate_Click);                
            }
            catch { }


			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #region Designer Code

        /// <summary>
        /// The progress bar, received label, cancel button and discount label start hidden.
        /// DownloadUltimateTrial, the completion handler and the constructor's license check toggle
        /// their visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlUpgradeToUltimate));
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            ultraLabelEventDefaults = new Infragistics.Win.Misc.UltraLabel();
            ultraGroupBoxUpgrade = new Infragistics.Win.Misc.UltraGroupBox();
            ultraProgressBarDownload = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            ultraLabelBuyNowDiscount = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelReceived = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelTrial = new Infragistics.Win.Misc.UltraLabel();
            ultraButtonCancelDownload = new Infragistics.Win.Misc.UltraButton();
            ultraButtonTrialUltimate = new Infragistics.Win.Misc.UltraButton();
            ultraButtonBuyNowUltimate = new Infragistics.Win.Misc.UltraButton();
            ultraFormattedLinkLabel2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ultraPictureBoxUltimate = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBoxUpgrade)).BeginInit();
            ultraGroupBoxUpgrade.SuspendLayout();
            SuspendLayout();
            // 
            // ultraLabelEventDefaults
            // 
            appearance11.BackColor = Color.Transparent;
            appearance11.Image = Resources.Help;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance11.TextVAlignAsString = "Middle";
            ultraLabelEventDefaults.Appearance = appearance11;
            ultraLabelEventDefaults.Dock = DockStyle.Bottom;
            ultraLabelEventDefaults.ImageSize = new Size(24, 24);
            ultraLabelEventDefaults.Location = new Point(0, 247);
            ultraLabelEventDefaults.Name = "ultraLabelEventDefaults";
            ultraLabelEventDefaults.Padding = new Size(8, 0);
            ultraLabelEventDefaults.Size = new Size(730, 24);
            ultraLabelEventDefaults.TabIndex = 4;
            ultraLabelEventDefaults.Text = "When upgrading, all existing data will be preserved.";
            // 
            // ultraGroupBoxUpgrade
            // 
            ultraGroupBoxUpgrade.Controls.Add(ultraProgressBarDownload);
            ultraGroupBoxUpgrade.Controls.Add(ultraLabelBuyNowDiscount);
            ultraGroupBoxUpgrade.Controls.Add(ultraLabelReceived);
            ultraGroupBoxUpgrade.Controls.Add(ultraLabelTrial);
            ultraGroupBoxUpgrade.Controls.Add(ultraButtonCancelDownload);
            ultraGroupBoxUpgrade.Controls.Add(ultraButtonTrialUltimate);
            ultraGroupBoxUpgrade.Controls.Add(ultraButtonBuyNowUltimate);
            ultraGroupBoxUpgrade.Controls.Add(ultraFormattedLinkLabel2);
            ultraGroupBoxUpgrade.Controls.Add(ultraPictureBoxUltimate);
            ultraGroupBoxUpgrade.Dock = DockStyle.Fill;
            ultraGroupBoxUpgrade.Location = new Point(0, 0);
            ultraGroupBoxUpgrade.Name = "ultraGroupBoxUpgrade";
            ultraGroupBoxUpgrade.Size = new Size(730, 247);
            ultraGroupBoxUpgrade.TabIndex = 2;
            ultraGroupBoxUpgrade.Text = "Upgrade to SelmeZo Ultimate";
            // 
            // ultraProgressBarDownload
            // 
            ultraProgressBarDownload.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            ultraProgressBarDownload.Location = new Point(6, 192);
            ultraProgressBarDownload.Name = "ultraProgressBarDownload";
            ultraProgressBarDownload.Size = new Size(627, 26);
            ultraProgressBarDownload.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            ultraProgressBarDownload.TabIndex = 10;
            ultraProgressBarDownload.Text = "[Formatted]";
            ultraProgressBarDownload.Visible = false;
            // 
            // ultraLabelBuyNowDiscount
            // 
            appearance30.BackColor = Color.Transparent;
            appearance30.FontData.BoldAsString = "True";
            appearance30.ForeColor = Color.FromArgb(253, 77, 28);
            appearance30.TextHAlignAsString = "Center";
            ultraLabelBuyNowDiscount.Appearance = appearance30;
            ultraLabelBuyNowDiscount.Location = new Point(318, 188);
            ultraLabelBuyNowDiscount.Name = "ultraLabelBuyNowDiscount";
            ultraLabelBuyNowDiscount.Size = new Size(157, 18);
            ultraLabelBuyNowDiscount.TabIndex = 12;
            ultraLabelBuyNowDiscount.Text = "30% Off";
            ultraLabelBuyNowDiscount.Visible = false;
            // 
            // ultraLabelReceived
            // 
            appearance31.BackColor = Color.Transparent;
            ultraLabelReceived.Appearance = appearance31;
            ultraLabelReceived.AutoSize = true;
            ultraLabelReceived.Location = new Point(6, 219);
            ultraLabelReceived.Name = "ultraLabelReceived";
            ultraLabelReceived.Size = new Size(127, 14);
            ultraLabelReceived.TabIndex = 14;
            ultraLabelReceived.Text = "Preparing to download...";
            ultraLabelReceived.Visible = false;
            // 
            // ultraLabelTrial
            // 
            appearance34.BackColor = Color.Transparent;
            appearance34.FontData.BoldAsString = "True";
            appearance34.ForeColor = Color.FromArgb(253, 77, 28);
            appearance34.TextHAlignAsString = "Center";
            ultraLabelTrial.Appearance = appearance34;
            ultraLabelTrial.Location = new Point(155, 188);
            ultraLabelTrial.Name = "ultraLabelTrial";
            ultraLabelTrial.Size = new Size(157, 18);
            ultraLabelTrial.TabIndex = 13;
            ultraLabelTrial.Text = "60-day Trial";
            // 
            // ultraButtonCancelDownload
            // 
            ultraButtonCancelDownload.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ultraButtonCancelDownload.Location = new Point(639, 192);
            ultraButtonCancelDownload.Name = "ultraButtonCancelDownload";
            ultraButtonCancelDownload.Size = new Size(85, 26);
            ultraButtonCancelDownload.TabIndex = 11;
            ultraButtonCancelDownload.Text = "Cancel";
            ultraButtonCancelDownload.Visible = false;
            ultraButtonCancelDownload.Click += ultraButtonCancelDownload_Click;
            // 
            // ultraButtonTrialUltimate
            // 
            appearance36.Image = Resources.download_ultimate;
            ultraButtonTrialUltimate.Appearance = appearance36;
            ultraButtonTrialUltimate.ImageSize = new Size(24, 24);
            ultraButtonTrialUltimate.Location = new Point(155, 151);
            ultraButtonTrialUltimate.Name = "ultraButtonTrialUltimate";
            ultraButtonTrialUltimate.Size = new Size(157, 34);
            ultraButtonTrialUltimate.TabIndex = 2;
            ultraButtonTrialUltimate.Text = "Try It Free";
            ultraButtonTrialUltimate.Click += ultraButtonTrialUltimate_Click;
            // 
            // ultraButtonBuyNowUltimate
            // 
            appearance37.Image = Resources.buy_ultimate;
            ultraButtonBuyNowUltimate.Appearance = appearance37;
            ultraButtonBuyNowUltimate.ImageSize = new Size(24, 24);
            ultraButtonBuyNowUltimate.Location = new Point(318, 151);
            ultraButtonBuyNowUltimate.Name = "ultraButtonBuyNowUltimate";
            ultraButtonBuyNowUltimate.Size = new Size(157, 34);
            ultraButtonBuyNowUltimate.TabIndex = 3;
            ultraButtonBuyNowUltimate.Text = "Buy Now";
            ultraButtonBuyNowUltimate.Click += ultraButtonBuyNowUltimate_Click;
            // 
            // ultraFormattedLinkLabel2
            // 
            ultraFormattedLinkLabel2.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance38.BackColor = Color.Transparent;
            appearance38.FontData.BoldAsString = "False";
            appearance38.FontData.ItalicAsString = "False";
            appearance38.FontData.Name = "Microsoft Sans Serif";
            appearance38.FontData.SizeInPoints = 8.25F;
            appearance38.FontData.StrikeoutAsString = "False";
            appearance38.FontData.UnderlineAsString = "False";
            ultraFormattedLinkLabel2.Appearance = appearance38;
            ultraFormattedLinkLabel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraFormattedLinkLabel2.Location = new Point(155, 42);
            ultraFormattedLinkLabel2.Name = "ultraFormattedLinkLabel2";
            ultraFormattedLinkLabel2.Size = new Size(569, 145);
            ultraFormattedLinkLabel2.TabIndex = 1;
            ultraFormattedLinkLabel2.TabStop = true;
            ultraFormattedLinkLabel2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            ultraFormattedLinkLabel2.Value = resources.GetString("ultraFormattedLinkLabel2.Value");
            // 
            // ultraPictureBoxUltimate
            // 
            appearance39.ImageVAlign = Infragistics.Win.VAlign.Top;
            ultraPictureBoxUltimate.Appearance = appearance39;
            ultraPictureBoxUltimate.BackColor = Color.Transparent;
            ultraPictureBoxUltimate.BorderShadowColor = Color.Empty;
            ultraPictureBoxUltimate.Image = resources.GetObject("ultraPictureBoxUltimate.Image");
            ultraPictureBoxUltimate.Location = new Point(24, 19);
            ultraPictureBoxUltimate.Name = "ultraPictureBoxUltimate";
            ultraPictureBoxUltimate.Padding = new Size(10, 10);
            ultraPictureBoxUltimate.Size = new Size(125, 249);
            ultraPictureBoxUltimate.TabIndex = 0;
            // 
            // ultraToolTipManager
            // 
            ultraToolTipManager.ContainingControl = this;
            ultraToolTipManager.InitialDelay = 200;
            // 
            // ControlUpgradeToUltimate
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Transparent;
            Controls.Add(ultraGroupBoxUpgrade);
            Controls.Add(ultraLabelEventDefaults);
            Name = "ControlUpgradeToUltimate";
            Size = new Size(730, 271);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBoxUpgrade)).EndInit();
            ultraGroupBoxUpgrade.ResumeLayout(false);
            ultraGroupBoxUpgrade.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
