/*
 * Edits the outgoing email account kept in ProgramSettings. The constructor copies the stored
 * values into the editors, SaveSettings writes them back, and the Test button tries a live SMTP
 * connection through MailKit. The account-type option set drives UpdateEnableState, which enables
 * the SMTP panel only for index 0 and the login fields only while the login box is checked.
 * Leaving the address box may prefill an empty server from a table of known domains. A successful
 * test saves first and only then sets EmailTested, because SaveSettings clears that mark whenever
 * the connection settings differ from the stored ones.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MailKit.Security;
using Pribedex.Utilities.Licensing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The email account that reminders, meeting requests and text messages are sent from
    /// (options page and configuration wizard): the sender's name and address and, for an SMTP
    /// account, the server, port, SSL and login. The web account sends through the program's
    /// service and needs no server.
    /// </summary>
    public class ControlEmailSettings : LocalizableControl
    {
        #region Variables

        private IContainer components = null;
        private UltraOptionSet ultraOptionSetAccountType;
        private UltraLabel ultraLabelName;
        private UltraTextEditor ultraTextEditorName;
        private UltraLabel ultraLabelAddress;
        private UltraTextEditor ultraTextEditorAddress;
        private Panel panelSmtp;
        private UltraLabel ultraLabelServer;
        private UltraTextEditor ultraTextEditorServer;
        private UltraLabel ultraLabelPort;
        private UltraNumericEditor ultraNumericEditorPort;
        private UltraCheckEditor ultraCheckEditorSSL;
        private UltraCheckEditor ultraCheckEditorAuthentication;
        private UltraLabel ultraLabelUsername;
        private UltraTextEditor ultraTextEditorUsername;
        private UltraLabel ultraLabelPassword;
        private UltraTextEditor ultraTextEditorPassword;
        private UltraButton ultraButtonTest;
        private UltraLabel ultraLabelStatus;

        #endregion Variables

        /// <summary>
        /// Shows the current email settings.
        /// </summary>
        public ControlEmailSettings()
        {
            InitializeComponent();
            InitializeStrings();

            // Index 1 is the web account and index 0 is SMTP, matching the order of the items
            // added in InitializeComponent; any other stored type shows as SMTP.
            ultraOptionSetAccountType.CheckedIndex = ProgramSettings.EmailAccountType == EmailAccountType.WEB ? 1 : 0;
            ultraTextEditorName.Text = ProgramSettings.EmailName;
            ultraTextEditorAddress.Text = ProgramSettings.EmailAddress;
            ultraTextEditorServer.Text = ProgramSettings.EmailServerName;
            // A stored port of 0 shows as 25, so an account that was never set up opens with a
            // port filled in; SaveSettings writes back whatever the editor then holds.
            ultraNumericEditorPort.Value = ProgramSettings.EmailServerPort == 0 ? 25 : (int)ProgramSettings.EmailServerPort;
            ultraCheckEditorSSL.Checked = ProgramSettings.EmailUseSSL;
            ultraCheckEditorAuthentication.Checked = ProgramSettings.EmailAuthenticationRequired;
            ultraTextEditorUsername.Text = ProgramSettings.EmailUsername;
            // The password is stored encrypted with the system key; EncryptDecrypt is called with
            // false here and with true in SaveSettings, and an empty stored value leaves the box
            // blank.
            if (ProgramSettings.EmailEncryptedPassword.Length > 0)
            {
                ultraTextEditorPassword.Text = Encryption.EncryptDecrypt(ProgramSettings.EmailEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);
            }
            // Called explicitly because setting a value equal to the designer default raises no
            // change event, so the enable state would otherwise stay as designed.
            UpdateEnableState();
        }

        protected override void InitializeStrings()
        {
            // Without loaded resources the designer's English text stays.
            if (SR.IsInitialized)
            {
                ultraLabelName.Text = SR.GetString("NAME_LABEL");
                ultraLabelServer.Text = SR.GetString("SERVER_LABEL");
                ultraLabelPort.Text = SR.GetString("PORT_LABEL");
                ultraLabelUsername.Text = SR.GetString("USERNAME_LABEL");
                ultraLabelPassword.Text = SR.GetString("PASSWORD_LABEL");
            }
        }

        #region Methods

        /// <summary>
        /// Stores the shown settings. A change of server, port, login or account clears the
        /// "tested" mark, so the settings count as untested until mail goes through again.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                EmailAccountType accountType = ultraOptionSetAccountType.CheckedIndex == 1 ? EmailAccountType.WEB : EmailAccountType.SMTP;
                // An empty port editor saves as 0, which the constructor later shows as 25.
                uint port = ultraNumericEditorPort.Value == null ? 0 : Convert.ToUInt32(ultraNumericEditorPort.Value);
                // Computed before the comparison, so the new and stored passwords are compared in
                // their encrypted form.
                string encryptedPassword = Encryption.EncryptDecrypt(ultraTextEditorPassword.Text, Utilities.LicenseUtil.SystemKey, true);

                // Name and address are not compared, so editing only them keeps the tested mark,
                // while changing port 25 to 587 sets changed and clears it.
                bool changed = accountType != ProgramSettings.EmailAccountType ||
                    ultraTextEditorServer.Text.Trim() != ProgramSettings.EmailServerName ||
                    port != ProgramSettings.EmailServerPort ||
                    ultraCheckEditorSSL.Checked != ProgramSettings.EmailUseSSL ||
                    ultraCheckEditorAuthentication.Checked != ProgramSettings.EmailAuthenticationRequired ||
                    ultraTextEditorUsername.Text.Trim() != ProgramSettings.EmailUsername ||
                    encryptedPassword != ProgramSettings.EmailEncryptedPassword;

                ProgramSettings.EmailAccountType = accountType;
                ProgramSettings.EmailName = ultraTextEditorName.Text.Trim();
                ProgramSettings.EmailAddress = ultraTextEditorAddress.Text.Trim();
                ProgramSettings.EmailServerName = ultraTextEditorServer.Text.Trim();
                ProgramSettings.EmailServerPort = port;
                ProgramSettings.EmailUseSSL = ultraCheckEditorSSL.Checked;
                ProgramSettings.EmailAuthenticationRequired = ultraCheckEditorAuthentication.Checked;
                ProgramSettings.EmailUsername = ultraTextEditorUsername.Text.Trim();
                ProgramSettings.EmailEncryptedPassword = encryptedPassword;
                // EmailTested is only cleared here, never set; setting it is left to TestSmtpAsync
                // after a successful connection.
                if (changed)
                {
                    ProgramSettings.EmailTested = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // Rethrown after StackError so the caller sees the failure instead of assuming the
                // settings were stored.
                throw;
            }
        }

        /// <summary>
        /// Fills the server, port and SSL from the known providers of the address's domain, when
        /// no server is given yet.
        /// </summary>
        private void FillServerFromAddress()
        {
            string address = ultraTextEditorAddress.Text.Trim();
            int at = address.LastIndexOf('@');
            // Nothing is overwritten: a typed server, or an address without '@', leaves every
            // field as it is.
            if (at < 0 || ultraTextEditorServer.Text.Trim().Length > 0)
            {
                return;
            }
            EmailDomainInfo info = new EmailDomains().FindInfo(address.Substring(at + 1).ToLowerInvariant());
            if (info != null)
            {
                ultraTextEditorServer.Text = info.SmtpServer;
                ultraNumericEditorPort.Value = info.Port;
                ultraCheckEditorSSL.Checked = info.UseSSL;
                // Login is switched on for any known provider, and the username defaults to the
                // full address only when none is typed.
                ultraCheckEditorAuthentication.Checked = true;
                if (ultraTextEditorUsername.Text.Length == 0)
                {
                    ultraTextEditorUsername.Text = address;
                }
            }
        }

        /// <summary>
        /// Connects to the SMTP server with the shown settings (logging in when asked) and
        /// disconnects; on success the settings are saved and marked tested.
        /// </summary>
        private async System.Threading.Tasks.Task TestSmtpAsync()
        {
            using (SmtpClientEx client = new SmtpClientEx())
            {
                // An empty port editor is tested on 25.
                int port = Convert.ToInt32(ultraNumericEditorPort.Value ?? 25);
                // With SSL checked, port 465 uses SslOnConnect and any other port uses StartTls,
                // so SSL on 587 gives StartTls; unchecked, StartTlsWhenAvailable upgrades only if
                // the server offers it.
                SecureSocketOptions security = ultraCheckEditorSSL.Checked
                    ? (port == 465 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls)
                    : SecureSocketOptions.StartTlsWhenAvailable;
                await client.ConnectAsync(ultraTextEditorServer.Text.Trim(), port, security);
                if (ultraCheckEditorAuthentication.Checked)
                {
                    await client.AuthenticateAsync(ultraTextEditorUsername.Text.Trim(), ultraTextEditorPassword.Text);
                }
                // DisconnectAsync(true) ends the session politely before closing; an exception
                // from connect, login or disconnect skips the save below and reaches the click
                // handler.
                await client.DisconnectAsync(true);
            }
            // Order matters: SaveSettings clears EmailTested when anything changed, so the mark
            // must be set after it.
            SaveSettings();
            ProgramSettings.EmailTested = true;
        }

        private async void ultraButtonTest_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the test awaits, so a second click cannot start an
            // overlapping connection; the finally block re-enables it even on failure.
            ultraButtonTest.Enabled = false;
            ultraLabelStatus.Text = "";
            try
            {
                await TestSmtpAsync();
                // Falls back to the English word when the resource text is empty.
                ultraLabelStatus.Text = SR.GetString("SUCCESS").Length > 0 ? SR.GetString("SUCCESS") : "Success";
            }
            catch (Exception ex)
            {
                // The exception message is the only failure feedback, and nothing is saved on this
                // path.
                ultraLabelStatus.Text = ex.Message;
            }
            finally
            {
                ultraButtonTest.Enabled = true;
            }
        }

        /// <summary>
        /// The server fields are only for an SMTP account; login fields only when the server asks
        /// for a login.
        /// </summary>
        private void UpdateEnableState()
        {
            bool smtp = ultraOptionSetAccountType.CheckedIndex != 1;
            panelSmtp.Enabled = smtp;
            // The login fields follow the check box even for a web account, but they sit inside
            // panelSmtp, so a disabled panel disables them too.
            ultraTextEditorUsername.Enabled = ultraTextEditorPassword.Enabled = ultraCheckEditorAuthentication.Checked;
        }

        private void OnEnableStateChanged(object sender, EventArgs e)
        {
            UpdateEnableState();
        }

        private void ultraTextEditorAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                FillServerFromAddress();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Every placed control gets height 21; a null text leaves the control's text alone, and
        /// callers that need another height, such as the Test button and status label, set Size
        /// again afterwards.
        /// </summary>
        private static void Place(Control control, int x, int y, int width, string text)
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, 21);
            if (text != null)
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// Items are added SMTP first and WEB second, and the rest of the class relies on that
        /// order through CheckedIndex 0 and 1; panel children use coordinates relative to
        /// panelSmtp, which itself sits at y 106.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraOptionSetAccountType = new UltraOptionSet();
            this.ultraLabelName = new UltraLabel();
            this.ultraTextEditorName = new UltraTextEditor();
            this.ultraLabelAddress = new UltraLabel();
            this.ultraTextEditorAddress = new UltraTextEditor();
            this.panelSmtp = new Panel();
            this.ultraLabelServer = new UltraLabel();
            this.ultraTextEditorServer = new UltraTextEditor();
            this.ultraLabelPort = new UltraLabel();
            this.ultraNumericEditorPort = new UltraNumericEditor();
            this.ultraCheckEditorSSL = new UltraCheckEditor();
            this.ultraCheckEditorAuthentication = new UltraCheckEditor();
            this.ultraLabelUsername = new UltraLabel();
            this.ultraTextEditorUsername = new UltraTextEditor();
            this.ultraLabelPassword = new UltraLabel();
            this.ultraTextEditorPassword = new UltraTextEditor();
            this.ultraButtonTest = new UltraButton();
            this.ultraLabelStatus = new UltraLabel();
            this.panelSmtp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraOptionSetAccountType
            // 
            this.ultraOptionSetAccountType.Items.Add(EmailAccountType.SMTP, "Send with my email account (SMTP)");
            this.ultraOptionSetAccountType.Items.Add(EmailAccountType.WEB, "Send with the Selmezo web service");
            this.ultraOptionSetAccountType.Location = new System.Drawing.Point(0, 0);
            this.ultraOptionSetAccountType.Size = new System.Drawing.Size(480, 44);
            this.ultraOptionSetAccountType.ItemSpacingVertical = 4;
            this.ultraOptionSetAccountType.Name = "ultraOptionSetAccountType";
            this.ultraOptionSetAccountType.ValueChanged += new EventHandler(this.OnEnableStateChanged);
            // 
            // name and address
            // 
            Place(this.ultraLabelName, 0, 52, 110, "Your name:");
            Place(this.ultraTextEditorName, 112, 50, 300, null);
            this.ultraTextEditorName.Name = "ultraTextEditorName";
            Place(this.ultraLabelAddress, 0, 78, 110, "Email address:");
            Place(this.ultraTextEditorAddress, 112, 76, 300, null);
            this.ultraTextEditorAddress.Name = "ultraTextEditorAddress";
            this.ultraTextEditorAddress.Leave += new EventHandler(this.ultraTextEditorAddress_Leave);
            // 
            // panelSmtp
            // 
            Place(this.ultraLabelServer, 0, 4, 110, "Server:");
            Place(this.ultraTextEditorServer, 112, 2, 300, null);
            this.ultraTextEditorServer.Name = "ultraTextEditorServer";
            Place(this.ultraLabelPort, 0, 30, 110, "Port:");
            Place(this.ultraNumericEditorPort, 112, 28, 70, null);
            this.ultraNumericEditorPort.MinValue = 0;
            this.ultraNumericEditorPort.MaxValue = 65535;
            this.ultraNumericEditorPort.Name = "ultraNumericEditorPort";
            Place(this.ultraCheckEditorSSL, 200, 28, 200, "Use SSL/TLS");
            this.ultraCheckEditorSSL.Name = "ultraCheckEditorSSL";
            Place(this.ultraCheckEditorAuthentication, 0, 56, 400, "The server requires a login");
            this.ultraCheckEditorAuthentication.Name = "ultraCheckEditorAuthentication";
            this.ultraCheckEditorAuthentication.CheckedChanged += new EventHandler(this.OnEnableStateChanged);
            Place(this.ultraLabelUsername, 0, 84, 110, "Username:");
            Place(this.ultraTextEditorUsername, 112, 82, 300, null);
            this.ultraTextEditorUsername.Name = "ultraTextEditorUsername";
            Place(this.ultraLabelPassword, 0, 110, 110, "Password:");
            Place(this.ultraTextEditorPassword, 112, 108, 300, null);
            this.ultraTextEditorPassword.Name = "ultraTextEditorPassword";
            this.ultraTextEditorPassword.PasswordChar = '*';
            Place(this.ultraButtonTest, 112, 140, 140, "Test settings");
            this.ultraButtonTest.Size = new System.Drawing.Size(140, 25);
            this.ultraButtonTest.Name = "ultraButtonTest";
            this.ultraButtonTest.Click += new EventHandler(this.ultraButtonTest_Click);
            Place(this.ultraLabelStatus, 112, 172, 360, "");
            this.ultraLabelStatus.Size = new System.Drawing.Size(360, 40);
            this.ultraLabelStatus.Name = "ultraLabelStatus";
            this.panelSmtp.Controls.Add(this.ultraLabelServer);
            this.panelSmtp.Controls.Add(this.ultraTextEditorServer);
            this.panelSmtp.Controls.Add(this.ultraLabelPort);
            this.panelSmtp.Controls.Add(this.ultraNumericEditorPort);
            this.panelSmtp.Controls.Add(this.ultraCheckEditorSSL);
            this.panelSmtp.Controls.Add(this.ultraCheckEditorAuthentication);
            this.panelSmtp.Controls.Add(this.ultraLabelUsername);
            this.panelSmtp.Controls.Add(this.ultraTextEditorUsername);
            this.panelSmtp.Controls.Add(this.ultraLabelPassword);
            this.panelSmtp.Controls.Add(this.ultraTextEditorPassword);
            this.panelSmtp.Controls.Add(this.ultraButtonTest);
            this.panelSmtp.Controls.Add(this.ultraLabelStatus);
            this.panelSmtp.Location = new System.Drawing.Point(0, 106);
            this.panelSmtp.Size = new System.Drawing.Size(480, 216);
            this.panelSmtp.Name = "panelSmtp";
            // 
            // ControlEmailSettings
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraOptionSetAccountType);
            this.Controls.Add(this.ultraLabelName);
            this.Controls.Add(this.ultraTextEditorName);
            this.Controls.Add(this.ultraLabelAddress);
            this.Controls.Add(this.ultraTextEditorAddress);
            this.Controls.Add(this.panelSmtp);
            this.MinimumSize = new System.Drawing.Size(491, 327);
            this.Name = "ControlEmailSettings";
            this.Size = new System.Drawing.Size(535, 384);
            this.panelSmtp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
