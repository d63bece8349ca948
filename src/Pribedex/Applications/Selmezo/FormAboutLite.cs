/*
 * Shows a fixed, modal dialog telling an unregistered user that a feature needs the Pro or
 * Ultimate edition, with the licence state and a way to buy. The constructor stores the edition,
 * builds the controls, then fills every text from that edition and the current licence status. Buy
 * Now sends Ultimate to Utilities.UpgradeToUltimate and Pro to the buy page, and any failure is
 * shown to the user. Close carries DialogResult Cancel, so it ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Tells the user of an unregistered copy what the chosen upgrade (Pro or Ultimate) is, shows
    /// the licence state and leads to the purchase page. No key is made or entered here.
    /// </summary>
    public class FormAboutLite : LocalizableForm
    {
        /// <summary>
        /// The edition the user is asked to upgrade to.
        /// </summary>
        public enum UpgradeType
        {
            TO_PRO,
            TO_ULTIMATE
        }

        private UpgradeType m_upgradeType;
        private FormMain m_mainForm;
        private UltraLabel ultraLabelMessage;
        private UltraLabel ultraLabelLicense;
        private UltraButton ultraButtonBuyNow;
        private UltraButton ultraButtonClose;

        /// <summary>
        /// Creates the window for an upgrade to the given edition.
        /// </summary>
        /// <param name="mainForm">The main window.</param>
        /// <param name="upgradeType">The edition.</param>
        public FormAboutLite(FormMain mainForm, UpgradeType upgradeType)
        {
            m_mainForm = mainForm;
            // Set before InitializeStrings, which reads it to pick the edition name.
            m_upgradeType = upgradeType;
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the labels and buttons created
            // there.
            InitializeStrings();
        }

        /// <summary>
        /// Gets the edition the window offers.
        /// </summary>
        public UpgradeType Upgrade
        {
            get { return m_upgradeType; }
        }

        protected override void InitializeStrings()
        {
            // Any value other than TO_ULTIMATE shows "Pro".
            string edition = m_upgradeType == UpgradeType.TO_ULTIMATE ? "Ultimate" : "Pro";
            Text = Utilities.GetProgramName() + " " + edition;
            ultraLabelMessage.Text = "This feature is part of " + Utilities.GetProgramName() + " " + edition + ". Buy it to use this feature.";
            // The status is read each time the strings are set. Statuses other than the two trial
            // ones fall to the default line.
            switch (Utilities.GetLicenseStatus())
            {
                case LicenseStatusEnum.LICENSE_UNREGISTERED_ACTIVE_TRIAL:
                    ultraLabelLicense.Text = "This copy is unregistered and in its trial period.";
                    break;
                case LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL:
                    ultraLabelLicense.Text = "This copy is unregistered and its trial period has ended.";
                    break;
                default:
                    ultraLabelLicense.Text = "This copy is unregistered.";
                    break;
            }
            ultraButtonBuyNow.Text = "Buy Now";
            // Only this text is localized; without loaded strings it falls back to English.
            ultraButtonClose.Text = SR.IsInitialized ? SR.GetString("CLOSE") : "Close";
        }

        private void ultraButtonBuyNow_Click(object sender, EventArgs e)
        {
            try
            {
                // Both branches can throw; the catch shows the error and leaves the dialog open.
                if (m_upgradeType == UpgradeType.TO_ULTIMATE)
                    Utilities.UpgradeToUltimate();
                else
                    Utilities.OpenWebPage(Utilities.GetBuyNowURL());
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// AcceptButton makes Enter act as Buy Now. CancelButton plus the Cancel result on Close
        /// make Escape or Close end ShowDialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraLabelMessage = new UltraLabel();
            this.ultraLabelLicense = new UltraLabel();
            this.ultraButtonBuyNow = new UltraButton();
            this.ultraButtonClose = new UltraButton();
            this.SuspendLayout();
            this.ultraLabelMessage.Location = new Point(12, 12);
            this.ultraLabelMessage.Name = "ultraLabelMessage";
            this.ultraLabelMessage.Size = new Size(360, 40);
            this.ultraLabelLicense.Location = new Point(12, 58);
            this.ultraLabelLicense.Name = "ultraLabelLicense";
            this.ultraLabelLicense.Size = new Size(360, 20);
            this.ultraButtonBuyNow.Location = new Point(196, 90);
            this.ultraButtonBuyNow.Name = "ultraButtonBuyNow";
            this.ultraButtonBuyNow.Size = new Size(85, 26);
            this.ultraButtonBuyNow.Click += new EventHandler(this.ultraButtonBuyNow_Click);
            this.ultraButtonClose.DialogResult = DialogResult.Cancel;
            this.ultraButtonClose.Location = new Point(287, 90);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new Size(85, 26);
            this.AcceptButton = this.ultraButtonBuyNow;
            this.CancelButton = this.ultraButtonClose;
            this.ClientSize = new Size(384, 128);
            this.Controls.Add(this.ultraLabelMessage);
            this.Controls.Add(this.ultraLabelLicense);
            this.Controls.Add(this.ultraButtonBuyNow);
            this.Controls.Add(this.ultraButtonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAboutLite";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
