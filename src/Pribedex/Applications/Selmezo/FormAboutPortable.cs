/*
 * Builds the About dialog for the portable build, showing the logo, version and the
 * update-protection status, and choosing which buttons appear from the current license status. The
 * constructor loads localized strings first and then calls RefreshLicenseInfo, whose label text
 * and visibility settings override the defaults. The caller reads ExitApplication after the form
 * closes. Quit sets it, and any close while the license status is an expired trial also sets it.
 * The startup flag only changes the buttons for unregistered statuses, where it swaps OK for Quit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Portable USB About form
    /// </summary>
    public partial class FormAboutPortable : LocalizableForm
    {
        #region Private Members

        bool m_startupMode;             // True if the form is shown at startup (shows Quit instead of OK)
        bool m_exitApplication = false; // True if app should close after closing this form.
        string m_versionString = "";
        /// <summary>
        /// Cleared while RefreshLicenseInfo writes the stored key into the editor, and set back to
        /// true afterwards and again in its finally block.
        /// </summary>
        bool m_processEvents = true;
        #endregion

        #region Public Properties

        /// <summary>
        /// Read after the form closes. It is false unless Quit was clicked or the closing check
        /// found an expired trial.
        /// </summary>
        public bool ExitApplication
        {
            get { return m_exitApplication; }
        }
        #endregion

        #region Constructors

        public FormAboutPortable(bool startupMode)
        {
            InitializeComponent();

            // This must run before RefreshLicenseInfo, which may overwrite the expiration label
            // text and button visibility set here.
            InitializeStrings();

            m_startupMode = startupMode;

            m_versionString = Utilities.GetCurrentVersionString();
            // Replaces the designer's version placeholder text.
            ultraLabelVersion.Text = m_versionString;

            ultraPictureBoxLogo.Image = Properties.Resources.about_pro_usb;


            RefreshLicenseInfo();
        }
        #endregion

        #region Protected Members


        /// <summary>
        /// Loads strings
        /// </summary>
        protected override void InitializeStrings()
        {
            // If the string table is not ready, the designer's English texts stay in place.
            if (SR.IsInitialized)
            {
                ultraLabelServiceContractExpiration.Text = SR.GetString("UPDATE_PROTECTION_INFO_MISSING");
                ultraLabelContract.Text = SR.GetString("UPDATE_PROTECTION_LABEL");
                ultraButtonRenewContract.Text = SR.GetString("RENEW");
                ultraButtonOK.Text = SR.GetString("OK");
                ultraButtonQuit.Text = SR.GetString("QUIT");
                ultraButtonHelp.Text = SR.GetString("HELP");

            }
        }
        #endregion

        #region Private Members

        private void RefreshLicenseInfo()
        {
            try
            {
                LicenseStatusEnum licenseStatus = Utilities.GetLicenseStatus();

                // Every branch below sets this again, so this value never survives on its own.
                ultraButtonRenewContract.Visible = true;

                // All three registered statuses show the key editor and OK. Only the contract
                // state changes the expiration text and the Renew button.
                if (licenseStatus == LicenseStatusEnum.LICENSE_REGISTERED ||
                    licenseStatus == LicenseStatusEnum.LICENSE_REGISTERED_EXPIRED_CONTRACT ||
                    licenseStatus == LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT)
                {
                    m_processEvents = false;
                    Text = string.Format(SR.GetString("ABOUT_X"), Utilities.GetProgramName());

                    // Puts focus on OK instead of the key editor, which would otherwise be the
                    // first visible tab stop.
                    ActiveControl = ultraButtonOK;
                    ultraButtonOK.Visible = true;
                    ultraButtonQuit.Visible = false;
                    ultraLabelContract.Visible = true;
                    ultraTextEditorServiceContract.Visible = true;

                    ultraButtonRenewContract.Visible = true;
                    ultraLabelServiceContractExpiration.Visible = true;

                    ultraTextEditorServiceContract.Text = Utilities.LicenseUtil.ServiceContractKey;

                    m_processEvents = true;

                    // For registered-with-contract statuses, the expiration date decides among
                    // lifetime, active and expired.
                    if (licenseStatus != LicenseStatusEnum.LICENSE_REGISTERED_MISSING_CONTRACT)
                    {
                        // Starts at yesterday. If GetContractExpiration leaves it unchanged, the
                        // date falls to the expired branch.
                        DateTime expiration = DateTime.Today.AddDays(-1);

                        Utilities.LicenseUtil.GetContractExpiration(Utilities.LicenseUtil.ServiceContractKey, ref expiration);

                        // A year of 3000 or later is shown as lifetime protection, and Renew is
                        // hidden because there is nothing to renew.
                        if (expiration.Year >= 3000)
                        {
                            ultraLabelServiceContractExpiration.Text = SR.GetString("UPDATE_PROTECTION_INFO_LIFETIME");

                            ultraButtonRenewContract.Visible = false;
                        }
                        else if (expiration >= DateTime.Today)
                        {
                            // An expiration equal to today still counts as active, because the
                            // comparison is >= against DateTime.Today.
                            ultraLabelServiceContractExpiration.Text = string.Format(SR.GetString("UPDATE_PROTECTION_INFO_ACTIVE"), expiration.ToShortDateString());
                        }
                        else
                        {
                            ultraLabelServiceContractExpiration.Text = SR.GetString("UPDATE_PROTECTION_INFO_EXPIRED");
                        }
                    }
                    else
                    {
                        ultraButtonRenewContract.Visible = false;
                        ultraLabelServiceContractExpiration.Text = SR.GetString("UPDATE_PROTECTION_INFO_MISSING");
                    }
                }
                else
                {
                    // Unregistered statuses hide all contract controls. Only OK or Quit remains,
                    // chosen by the startup flag.
                    ultraLabelContract.Visible = false;
                    ultraTextEditorServiceContract.Visible = false;

                    ultraButtonRenewContract.Visible = false;
                    ultraLabelServiceContractExpiration.Visible = false;

                    if (m_startupMode)
                    {
                        ultraButtonOK.Visible = false;
                        ultraButtonQuit.Visible = true;
                    }
                    else
                    {
                        ultraButtonOK.Visible = true;
                        ultraButtonQuit.Visible = false;
                    }

                }

            }
            catch (Exception ex)
            {
                // Records the error and rethrows, so a failure here makes the constructor throw.
                ErrorHandler.StackError(ex);
                throw;
            }
            finally
            {
                // Restores the flag even when an exception left it cleared.
                m_processEvents = true;
            }
        }

        private void ultraButtonQuit_Click(object sender, EventArgs e)
        {
            // Tells the caller to shut the application down once the form has closed.
            m_exitApplication = true;
            Close();
        }

        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a child control
        /// has focus.
        /// </summary>
        private void FormAboutRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Passes null EventArgs, which is harmless because the help handler does not read
                // its arguments.
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes without setting the exit flag, but the FormClosing check still
                // runs.
                Close();
            }
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowHelp(this, "aboutselmezoportablewindow.html");
        }

        /// <summary>
        /// Runs on every close path, including OK, Quit and Escape, so an expired trial always ends
        /// with ExitApplication true.
        /// </summary>
        private void FormAboutRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If trial expired, make sure app gets closed.

            if (Utilities.GetLicenseStatus() == LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL)
            {
                m_exitApplication = true;
            }

        }
        #endregion

        private void ultraButtonRenewContract_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.OpenWebPage("http://www.calendar-vendor.example/purchase/renew/redirect_renew.php");
            }
            catch (Exception ex)
            {
                // Shows the failure to the user instead of letting it escape the click handler.
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorServiceContract_ValueChanged(object sender, EventArgs e)
        {
        }

        #region Disposal

        /// <summary>
        /// Detaches the handlers that the designer attached. Removing a freshly created delegate
        /// works because delegates compare equal by target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Any exception while detaching is swallowed, so component and base disposal below
                // still run.
                ultraButtonOK.Click -= new EventHandler(ultraButtonClose_Click);
                ultraButtonQuit.Click -= new EventHandler(ultraButtonQuit_Click);
                ultraButtonHelp.Click -= new EventHandler(ultraButtonHelp_Click);
                ultraButtonRenewContract.Click -= new EventHandler(ultraButtonRenewContract_Click);

                ultraTextEditorServiceContract.ValueChanged -= new EventHandler(ultraTextEditorServiceContract_ValueChanged);

                this.FormClosing -= new FormClosingEventHandler(FormAboutRegister_FormClosing);
                this.KeyDown -= new KeyEventHandler(FormAboutRegister_KeyDown);
            }
            catch
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }

}
